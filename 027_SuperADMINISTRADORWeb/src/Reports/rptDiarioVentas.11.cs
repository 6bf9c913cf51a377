/*
 * Format and fetch handlers for the daily sales report. For each footer band they decide whether
 * its totals repeat an inner band and how much room its adjustment block needs.
 * rptDiarioVentas_FetchData walks the DataSource list by the index y, adding to running totals and
 * copying the period figures from the first record. When a record's company or document key
 * differs from the tracked one, it leaves y unchanged so the same record is read again, and
 * groupFooterEmpresa_Format copies empComAct into empCom so that the company check passes on the
 * next fetch. The three footer handlers share one pattern: join seven totals into a string to find
 * duplicate bands, then build adjusted totals as base plus one row minus another, and show that
 * block only when either row is non-zero.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs as the branch footer is laid out. It hides the footer when its seven totals repeat
        /// another band, fills textBox230–232 with adjusted totals, and sizes the footer to either
        /// hold or drop the adjustment block.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, System.EventArgs e)
        {

            // Each string joins the displayed text of seven total fields with no separator, so two
            // bands compare equal only when every field's text matches in the same order. sucT is
            // this footer's own row.
            string suc = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
            string suc1 = textBox166.Text + textBox167.Text + textBox168.Text + textBox169.Text + textBox170.Text + textBox171.Text + textBox172.Text;
            string suc2 = textBox182.Text + textBox183.Text + textBox184.Text + textBox185.Text + textBox186.Text + textBox187.Text + textBox188.Text;
            string suc3 = textBox150.Text + textBox151.Text + textBox152.Text + textBox153.Text + textBox154.Text + textBox155.Text + textBox156.Text;
            string sucT = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
            string sucT2 = textBox85.Text + textBox86.Text + textBox87.Text + textBox88.Text + textBox89.Text + textBox90.Text + textBox91.Text;

            // The footer is hidden when its totals repeat the textBox10 row. The comparison
            // against the other four rows applies only when agrupadosCliente is none of the three
            // listed values. Once hidden here, nothing later in this handler makes the footer
            // visible again.
            if (sucT == suc || (agrupadosCliente != "vd.Venta.Cliente.Clave" && agrupadosCliente != "2" && agrupadosCliente != "1" && (sucT == suc1 || sucT == suc2 || sucT == suc3 || sucT == sucT2)))
            {
                groupFooterSucursal.Visible = false;
            }

            // por stays true unless one of the two adjustment inputs holds a non-zero value. It
            // then decides the visibility and height below.
            bool por = true;
            // Three outcomes: an empty textBox239 shows the base totals reformatted; a non-zero
            // value adds the textBox239–241 row to textBox8, textBox32 and textBox37; a value of
            // exactly zero leaves textBox230–232 untouched. decimal.Parse throws FormatException
            // on text that is not a number in the current culture.
            if (!String.IsNullOrEmpty(textBox239.Text))
            {
                if (decimal.Parse(textBox239.Text) != 0)
                {
                    
                    // Empty fields count as 0. For example, textBox8 "1,200.50" plus textBox239
                    // "300" gives "1,500.50".
                    textBox230.Text = (decimal.Parse(String.IsNullOrEmpty(textBox8.Text) ? "0" : textBox8.Text) + decimal.Parse(String.IsNullOrEmpty(textBox239.Text) ? "0" : textBox239.Text)).ToString("#,##0.00");
                    textBox231.Text = (decimal.Parse(String.IsNullOrEmpty(textBox32.Text) ? "0" : textBox32.Text) + decimal.Parse(String.IsNullOrEmpty(textBox240.Text) ? "0" : textBox240.Text)).ToString("#,##0.00");
                    textBox232.Text = (decimal.Parse(String.IsNullOrEmpty(textBox37.Text) ? "0" : textBox37.Text) + decimal.Parse(String.IsNullOrEmpty(textBox241.Text) ? "0" : textBox241.Text)).ToString("#,##0.00");
                    por = false;
                }
            }
            else
            {
                textBox230.Text = decimal.Parse(String.IsNullOrEmpty(textBox8.Text) ? "0" : textBox8.Text).ToString("#,##0.00");
                textBox231.Text = decimal.Parse(String.IsNullOrEmpty(textBox32.Text) ? "0" : textBox32.Text).ToString("#,##0.00");
                textBox232.Text = decimal.Parse(String.IsNullOrEmpty(textBox37.Text) ? "0" : textBox37.Text).ToString("#,##0.00");
            }

            // When textBox227 is non-zero, the sums are rebuilt from the base fields, so the
            // subtraction works whether or not textBox239 was non-zero. An empty textBox239 counts
            // as 0 here, which leaves base minus textBox227.
            if (!String.IsNullOrEmpty(textBox227.Text))
            {
                if (decimal.Parse(textBox227.Text) != 0)
                {

                    textBox230.Text = (decimal.Parse(String.IsNullOrEmpty(textBox8.Text) ? "0" : textBox8.Text) + decimal.Parse(String.IsNullOrEmpty(textBox239.Text) ? "0" : textBox239.Text)).ToString("#,##0.00");
                    textBox231.Text = (decimal.Parse(String.IsNullOrEmpty(textBox32.Text) ? "0" : textBox32.Text) + decimal.Parse(String.IsNullOrEmpty(textBox240.Text) ? "0" : textBox240.Text)).ToString("#,##0.00");
                    textBox232.Text = (decimal.Parse(String.IsNullOrEmpty(textBox37.Text) ? "0" : textBox37.Text) + decimal.Parse(String.IsNullOrEmpty(textBox241.Text) ? "0" : textBox241.Text)).ToString("#,##0.00");

                    // This re-parses the text just written. The default decimal.Parse number style
                    // accepts the group separators that "#,##0.00" inserts. Example: 1,500.50
                    // minus textBox227 "50" gives 1,450.50.
                    textBox230.Text = (decimal.Parse(String.IsNullOrEmpty(textBox230.Text) ? "0" : textBox230.Text) - decimal.Parse(String.IsNullOrEmpty(textBox227.Text) ? "0" : textBox227.Text)).ToString("#,##0.00");
                    textBox231.Text = (decimal.Parse(String.IsNullOrEmpty(textBox231.Text) ? "0" : textBox231.Text) - decimal.Parse(String.IsNullOrEmpty(textBox228.Text) ? "0" : textBox228.Text)).ToString("#,##0.00");
                    textBox232.Text = (decimal.Parse(String.IsNullOrEmpty(textBox232.Text) ? "0" : textBox232.Text) - decimal.Parse(String.IsNullOrEmpty(textBox229.Text) ? "0" : textBox229.Text)).ToString("#,##0.00");
                    por = false;
                }
            }

            // With no non-zero adjustment, the whole block and its three labels are hidden and the
            // footer shrinks to 0.3, so no empty space is left. Otherwise it grows to 0.885 to
            // hold them.
            if (por)
            {
                textBox227.Visible = false;
                textBox228.Visible = false;
                textBox229.Visible = false;
                textBox230.Visible = false;
                textBox231.Visible = false;
                textBox232.Visible = false;

                textBox239.Visible = false;
                textBox240.Visible = false;
                textBox241.Visible = false;

                label34.Visible = false;
                label35.Visible = false;
                label41.Visible = false;

                groupFooterSucursal.Height = 0.3f;
            }
            else
            {
                textBox227.Visible = true;
                textBox228.Visible = true;
                textBox229.Visible = true;
                textBox230.Visible = true;
                textBox231.Visible = true;
                textBox232.Visible = true;

                textBox239.Visible = true;
                textBox240.Visible = true;
                textBox241.Visible = true;

                label34.Visible = true;
                label35.Visible = true;
                label41.Visible = true;

                groupFooterSucursal.Height = 0.885f;
            }


            // bool.Parse accepts only "True" or "False" (any case, surrounding spaces allowed) and
            // throws for any other text or null. A true value makes each branch footer end its
            // page.
            if (bool.Parse(saltoSucursal))

                groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
            

        }

        /// <summary>
        /// Company-level counterpart of groupFooterSucursal_Format. It applies the same duplicate
        /// check and writes adjusted totals to textBox236–238: textBox7, textBox9 and textBox31,
        /// plus textBox245–247, minus textBox233–235. The footer height is 0.3 or 0.7353334.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {

            string emp = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
            string emp1 = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
            string empT = textBox7.Text + textBox9.Text + textBox27.Text + textBox28.Text + textBox29.Text + textBox30.Text + textBox31.Text;

            // Hidden when the company totals equal either the branch footer row (textBox8 set) or
            // the textBox10 row. Unlike the branch footer, no grouping condition limits this
            // comparison.
            if (empT == emp1 || empT == emp)
            {
                groupFooterEmpresa.Visible = false;
            }

            bool por = true;
            // As in the branch footer, a textBox245 value of exactly zero leaves textBox236–238
            // with whatever text they already held.
            if (!String.IsNullOrEmpty(textBox245.Text))
            {
                if (decimal.Parse(textBox245.Text) != 0)
                {
                    textBox236.Text = (decimal.Parse(String.IsNullOrEmpty(textBox7.Text) ? "0" : textBox7.Text) + decimal.Parse(String.IsNullOrEmpty(textBox245.Text) ? "0" : textBox245.Text)).ToString("#,##0.00");
                    textBox237.Text = (decimal.Parse(String.IsNullOrEmpty(textBox9.Text) ? "0" : textBox9.Text) + decimal.Parse(String.IsNullOrEmpty(textBox246.Text) ? "0" : textBox246.Text)).ToString("#,##0.00");
                    textBox238.Text = (decimal.Parse(String.IsNullOrEmpty(textBox31.Text) ? "0" : textBox31.Text) + decimal.Parse(String.IsNullOrEmpty(textBox247.Text) ? "0" : textBox247.Text)).ToString("#,##0.00");
                    por = false;
                }
            }
            else
            {
                textBox236.Text = decimal.Parse(String.IsNullOrEmpty(textBox7.Text) ? "0" : textBox7.Text).ToString("#,##0.00");
                textBox237.Text = decimal.Parse(String.IsNullOrEmpty(textBox9.Text) ? "0" : textBox9.Text).ToString("#,##0.00");
                textBox238.Text = decimal.Parse(String.IsNullOrEmpty(textBox31.Text) ? "0" : textBox31.Text).ToString("#,##0.00");
            }

            if (!String.IsNullOrEmpty(textBox233.Text))
            {
                if (decimal.Parse(textBox233.Text) != 0)
                {
                    textBox236.Text = (decimal.Parse(String.IsNullOrEmpty(textBox7.Text) ? "0" : textBox7.Text) + decimal.Parse(String.IsNullOrEmpty(textBox245.Text) ? "0" : textBox245.Text)).ToString("#,##0.00");
                    textBox237.Text = (decimal.Parse(String.IsNullOrEmpty(textBox9.Text) ? "0" : textBox9.Text) + decimal.Parse(String.IsNullOrEmpty(textBox246.Text) ? "0" : textBox246.Text)).ToString("#,##0.00");
                    textBox238.Text = (decimal.Parse(String.IsNullOrEmpty(textBox31.Text) ? "0" : textBox31.Text) + decimal.Parse(String.IsNullOrEmpty(textBox247.Text) ? "0" : textBox247.Text)).ToString("#,##0.00");

                    // Example: textBox7 "2,000.00" plus textBox245 "100" minus textBox233 "250"
                    // ends as 1,850.00.
                    textBox236.Text = (decimal.Parse(String.IsNullOrEmpty(textBox236.Text) ? "0" : textBox236.Text) - decimal.Parse(String.IsNullOrEmpty(textBox233.Text) ? "0" : textBox233.Text)).ToString("#,##0.00");
                    textBox237.Text = (decimal.Parse(String.IsNullOrEmpty(textBox237.Text) ? "0" : textBox237.Text) - decimal.Parse(String.IsNullOrEmpty(textBox234.Text) ? "0" : textBox234.Text)).ToString("#,##0.00");
                    textBox238.Text = (decimal.Parse(String.IsNullOrEmpty(textBox238.Text) ? "0" : textBox238.Text) - decimal.Parse(String.IsNullOrEmpty(textBox235.Text) ? "0" : textBox235.Text)).ToString("#,##0.00");
                    por = false;
                }
            }

            // No non-zero adjustment hides all nine fields and three labels and collapses the
            // footer to 0.3.
            if (por)
            {
                textBox233.Visible = false;
                textBox234.Visible = false;
                textBox235.Visible = false;
                textBox236.Visible = false;
                textBox237.Visible = false;
                textBox238.Visible = false;

                textBox245.Visible = false;
                textBox246.Visible = false;
                textBox247.Visible = false;


                label36.Visible = false;
                label37.Visible = false;
                label40.Visible = false;

                groupFooterEmpresa.Height = 0.3f;

            }
            else
            {
                textBox233.Visible = true;
                textBox234.Visible = true;
                textBox235.Visible = true;
                textBox236.Visible = true;
                textBox237.Visible = true;
                textBox238.Visible = true;

                textBox245.Visible = true;
                textBox246.Visible = true;
                textBox247.Visible = true;

                label40.Visible = true;
                label36.Visible = true;
                label37.Visible = true;
                groupFooterEmpresa.Height = 0.7353334f;
            }

            

            // Adopting the current record's company here lets a record held back by
            // rptDiarioVentas_FetchData, because its company differed from empCom, pass the
            // company check on the next fetch.
            empCom = empComAct;

            // The break is set on the groupEmpresa header with Before, so with a true saltoEmpresa
            // later company headers start on a new page. bool.Parse throws unless the text is
            // "True" or "False".
            if (bool.Parse(saltoEmpresa))

                groupEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
        }


        /// <summary>
        /// The report engine calls this for each row it requests. y is the index of the next list
        /// item to read and advances by one per call unless the item is held back.
        /// </summary>
        private void rptDiarioVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {

            // DataSource must be an IList<DiarioVenta>, or the cast throws InvalidCastException.
            // Count is read again on every call.
            totalRegistros = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVenta>)this.DataSource).Count;

            // Once y reaches the count, nothing is read and y keeps growing with each call.
            if (y < totalRegistros)
            {
                //Obtener valor del siguiente registro
                SuperADMINISTRADOR.Core.DiarioVenta vd = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVenta>)this.DataSource)[y];

                // Cancelled sales (non-null FechaCancelacion) are left out of every utility and
                // subtotal accumulator. They still go through the company and document tally
                // below.
                if (vd.FechaCancelacion == null)
                {
                    _totalUtilidadComp += vd.UtilidadVenta;
                    _subTotalComp += vd.SubTotal;
                }

                txtSubtotalEnc.DataField = "SubTotal";
                txtSubtotalEnc.OutputFormat = "#,##0.00";


                if (vd.FechaCancelacion == null)
                {
                    // Abbreviations are compared exactly, case included. A sale with any other
                    // value adds only to the overall _totalUtilidadComp and _subTotalComp.
                    if (vd.CuentaVentaAbreviacion == "COD")
                    {
                        _totalUtilidadCOD += vd.UtilidadVenta;
                        _subTotalCOD += vd.SubTotal;
                    }


                    if (vd.CuentaVentaAbreviacion == "Cont")
                    {
                        _totalutilidadContado += vd.UtilidadVenta;
                        _subTotalContado += vd.SubTotal;
                    }
                }

                textBox12.Text = vd.NombreVendedor;

                // These are the current record's keys. They are compared below with claveTC and
                // empCom, the keys of the group being tallied.
                claveTCAct = vd.DocumentoClave;
                empComAct = vd.EmpresaClave;

                // Only the first record seeds the tracked keys and the period summary. The
                // per-period and accumulated figures come from this record alone, one category per
                // slot 0 to 6 of each array, and later records never change them here.
                if (y == 0)
                {
                    claveTC = vd.DocumentoClave;
                    empCom = vd.EmpresaClave;

                    folioFalt = @vd.FolioFaltantes;

                    // reportFooterGeneral is hidden when the first record is fetched, and nothing
                    // in this handler shows it again.
                    reportFooterGeneral.Visible = false;

                    _totalsubTotalPeriodo[0] = vd.TotSubtotal;
                    _contador[0] = vd.ContContado;
                    _totalIva[0] = vd.TotIva;
                    _totalPeriodo[0] = vd.TotTotal;

                    _totalsubTotalPeriodo[1] = vd.TotSubtotalCred;
                    _contador[1] = vd.ContCredito;
                    _totalIva[1] = vd.TotIvaCred;
                    _totalPeriodo[1] = vd.TotTotalCred;

                    _totalsubTotalPeriodo[2] = vd.TotSubtotalTrans;
                    _contador[2] = vd.ContTransito;
                    _totalIva[2] = vd.TotIvaTrans;
                    _totalPeriodo[2] = vd.TotTotalTrans;

                    _totalsubTotalPeriodo[3] = vd.TotSubtotalAct0;
                    _contador[3] = vd.ContActF0;
                    _totalIva[3] = vd.TotIvaAct0;
                    _totalPeriodo[3] = vd.TotTotalAct0;

                    _totalsubTotalPeriodo[4] = vd.TotSubtotalAct;
                    _contador[4] = vd.ContActF;
                    _totalIva[4] = vd.TotIvaAct;
                    _totalPeriodo[4] = vd.TotTotalAct;

                    _totalsubTotalPeriodo[5] = vd.TotSubtotalOtroIng;
                    _contador[5] = vd.ContOtroI;
                    _totalIva[5] = vd.TotIvaOtroIng;
                    _totalPeriodo[5] = vd.TotTotalOtroIng;

                    _totalsubTotalPeriodo[6] = vd.TotSubtotalIntClien;
                    _contador[6] = vd.ContIntClien;
                    _totalIva[6] = vd.TotIvaIntClien;
                    _totalPeriodo[6] = vd.TotTotalIntClien;

                    _totalsubTotalPeriodoAcum[0] = vd.TotSubtotalAcum;
                    _contadorAcum[0] = vd.ContContadoAcu;
                    _totalIvaAcum[0] = vd.TotIvaAcum;
                    _totalPeriodoAcum[0] = vd.TotTotalAcum;

                    _totalsubTotalPeriodoAcum[1] = vd.TotSubtotalCredAcum;
                    _contadorAcum[1] = vd.ContCreditoAcu;
                    _totalIvaAcum[1] = vd.TotIvaCredAcum;
                    _totalPeriodoAcum[1] = vd.TotTotalCredAcum;

                    _totalsubTotalPeriodoAcum[2] = vd.TotSubtotalTransAcum;
                    _contadorAcum[2] = vd.ContTransitoAcu;
                    _totalIvaAcum[2] = vd.TotIvaTransAcum;
                    _totalPeriodoAcum[2] = vd.TotTotalTransAcum;

                    _totalsubTotalPeriodoAcum[3] = vd.TotSubtotalAct0Acum;
                    _contadorAcum[3] = vd.ContActF0Acu;
                    _totalIvaAcum[3] = vd.TotIvaAct0Acum;
                    _totalPeriodoAcum[3] = vd.TotTotalAct0Acum;

                    _totalsubTotalPeriodoAcum[4] = vd.TotSubtotalActAcum;
                    _contadorAcum[4] = vd.ContActFAcu;
                    _totalIvaAcum[4] = vd.TotIvaActAcum;
                    _totalPeriodoAcum[4] = vd.TotTotalActAcum;

                    _totalsubTotalPeriodoAcum[5] = vd.TotSubtotalOtroIngAcum;
                    _contadorAcum[5] = vd.ContOtroIAcu;
                    _totalIvaAcum[5] = vd.TotIvaOtroIngAcum;
                    _totalPeriodoAcum[5] = vd.TotTotalOtroIngAcum;

                    _totalsubTotalPeriodoAcum[6] = vd.TotSubtotalIntClienAcum;
                    _contadorAcum[6] = vd.ContIntClienAcu;
                    _totalIvaAcum[6] = vd.TotIvaIntClienAcum;
                    _totalPeriodoAcum[6] = vd.TotTotalIntClienAcum;
                }

               

                // A record is tallied when it has the tracked document key and either the tracked
                // company or an empty tally (_tcContador[0] still 0). Example: empCom "A", record
                // company "B", _tcContador[0] 0 and the same document key, so it is accepted and
                // empCom becomes "B". With _tcContador[0] at 3, the same record is held back.
                if ((empCom == empComAct
                 || _tcContador[0] == 0) && claveTCAct == claveTC)
                {

                    if (_tcContador[0] == 0 && empCom != empComAct)
                    {
                        empCom = empComAct;
                    }

                    // Rows with an empty CuentaVentaNoVentaAbrev go to slot 0; all others, null
                    // included, go to slot 1. Tax is derived as Total minus SubTotal, for example
                    // 116.00 - 100.00 = 16.00.
                    if (vd.CuentaVentaNoVentaAbrev == "")
                    {
                        _tcsubTotal[0] += vd.SubTotal;
                        _tcIva[0] += vd.Total - vd.SubTotal;
                        _tcTotal[0] += vd.Total;
                        _tcContador[0]++;
                    }
                    else
                    {
                        _tcsubTotal[1] += vd.SubTotal;
                        _tcIva[1] += vd.Total - vd.SubTotal;
                        _tcTotal[1] += vd.Total;
                        _tcContador[1]++;
                    }

                }
                else
                {
                    // Undoing the increment at the end keeps y on this record, so the next fetch
                    // reads it again. It is tallied only once empCom and claveTC match it.
                    y--;
                }

                // The company header is hidden while the record belongs to the company in
                // IdEmpresa and shown for any other company.
                if (IdEmpresa == vd.IdEmpresa)
                {
                    this.groupEmpresa.Visible = false;
                }
                else
                {
                    this.groupEmpresa.Visible = true;
                }
            }

            y++;
            
        }

        /// <summary>
        /// Builds the general footer's adjusted totals. Although it handles the report footer, it
        /// changes groupFooterGeneral's visibility, its controls and its height.
        /// </summary>
        private void reportFooterReport_Format(object sender, System.EventArgs e)
        {
            string sucCab = textBox10.Text + textBox45.Text + textBox47.Text + textBox48.Text + textBox49.Text + textBox50.Text + textBox51.Text;
            string sucAnt = textBox8.Text + textBox32.Text + textBox33.Text + textBox34.Text + textBox35.Text + textBox36.Text + textBox37.Text;
            string empAnt = textBox7.Text + textBox9.Text + textBox27.Text + textBox28.Text + textBox29.Text + textBox30.Text + textBox31.Text;
            string pie = textBox1.Text + textBox2.Text + textBox3.Text + textBox4.Text + textBox5.Text + textBox6.Text + textBox40.Text;

            // The general row (textBox1 set) is hidden when it repeats the company, branch or
            // textBox10 row. The exception is grouping by the client key with the detail section
            // hidden and agrupadosEmpSuc set to "2", where it stays visible.
            if (pie == empAnt || pie == sucAnt || pie == sucCab)
            {
                groupFooterGeneral.Visible = false;

                if (agrupadosCliente == "vd.Venta.Cliente.Clave" && !detail.Visible && agrupadosEmpSuc == "2")

                    groupFooterGeneral.Visible = true;
            }

            bool por = true;
            
            // textBox345, textBox341 and textBox338 get textBox1, textBox2 and textBox40 plus
            // textBox344, textBox340 and textBox337. A non-zero textBox343 then subtracts
            // textBox343, textBox342 and textBox339. As in the other footers, a zero textBox344
            // leaves the results unchanged.
            if (!String.IsNullOrEmpty(textBox344.Text))
            {
                if (decimal.Parse(textBox344.Text) != 0)
                {
                    textBox345.Text = (decimal.Parse(String.IsNullOrEmpty(textBox1.Text) ? "0" : textBox1.Text) + decimal.Parse(String.IsNullOrEmpty(textBox344.Text) ? "0" : textBox344.Text)).ToString("#,##0.00");
                    textBox341.Text = (decimal.Parse(String.IsNullOrEmpty(textBox2.Text) ? "0" : textBox2.Text) + decimal.Parse(String.IsNullOrEmpty(textBox340.Text) ? "0" : textBox340.Text)).ToString("#,##0.00");
                    textBox338.Text = (decimal.Parse(String.IsNullOrEmpty(textBox40.Text) ? "0" : textBox40.Text) + decimal.Parse(String.IsNullOrEmpty(textBox337.Text) ? "0" : textBox337.Text)).ToString("#,##0.00");
                    por = false;
                }
            }
            else
            {
                textBox345.Text = decimal.Parse(String.IsNullOrEmpty(textBox1.Text) ? "0" : textBox1.Text).ToString("#,##0.00");
                textBox341.Text = decimal.Parse(String.IsNullOrEmpty(textBox2.Text) ? "0" : textBox2.Text).ToString("#,##0.00");
                textBox338.Text = decimal.Parse(String.IsNullOrEmpty(textBox40.Text) ? "0" : textBox40.Text).ToString("#,##0.00");
            }

            if (!String.IsNullOrEmpty(textBox343.Text))
            {
                if (decimal.Parse(textBox343.Text) != 0)
                {
                    textBox345.Text = (decimal.Parse(String.IsNullOrEmpty(textBox1.Text) ? "0" : textBox1.Text) + decimal.Parse(String.IsNullOrEmpty(textBox344.Text) ? "0" : textBox344.Text)).ToString("#,##0.00");
                    textBox341.Text = (decimal.Parse(String.IsNullOrEmpty(textBox2.Text) ? "0" : textBox2.Text) + decimal.Parse(String.IsNullOrEmpty(textBox340.Text) ? "0" : textBox340.Text)).ToString("#,##0.00");
                    textBox338.Text = (decimal.Parse(String.IsNullOrEmpty(textBox40.Text) ? "0" : textBox40.Text) + decimal.Parse(String.IsNullOrEmpty(textBox337.Text) ? "0" : textBox337.Text)).ToString("#,##0.00");

                    // Example: 5,000.00 plus textBox344 "200" minus textBox343 "700" gives
                    // 4,500.00.
                    textBox345.Text = (decimal.Parse(String.IsNullOrEmpty(textBox345.Text) ? "0" : textBox345.Text) - decimal.Parse(String.IsNullOrEmpty(textBox343.Text) ? "0" : textBox343.Text)).ToString("#,##0.00");
                    textBox341.Text = (decimal.Parse(String.IsNullOrEmpty(textBox341.Text) ? "0" : textBox341.Text) - decimal.Parse(String.IsNullOrEmpty(textBox342.Text) ? "0" : textBox342.Text)).ToString("#,##0.00");
                    textBox338.Text = (decimal.Parse(String.IsNullOrEmpty(textBox338.Text) ? "0" : textBox338.Text) - decimal.Parse(String.IsNullOrEmpty(textBox339.Text) ? "0" : textBox339.Text)).ToString("#,##0.00");
                    por = false;
                }
            }

            // Height is 0.3 with the block hidden and 0.7353334 with it shown, the same values
            // used by the company footer.
            if (por)
            {

                textBox343.Visible = false;
                textBox344.Visible = false;
                textBox345.Visible = false;
                textBox340.Visible = false;
                textBox341.Visible = false;
                textBox342.Visible = false;
                textBox337.Visible = false;
                textBox338.Visible = false;
                textBox339.Visible = false;


                label50.Visible = false;
                label49.Visible = false;
                label48.Visible = false;


                groupFooterGeneral.Height = 0.3f;
            }
            else
            {
                textBox343.Visible = true;
                textBox344.Visible = true;
                textBox345.Visible = true;
                textBox340.Visible = true;
                textBox341.Visible = true;
                textBox342.Visible = true;
                textBox337.Visible = true;
                textBox338.Visible = true;
                textBox339.Visible = true;

                label50.Visible = true;
                label49.Visible = true;
                label48.Visible = true;
                groupFooterGeneral.Height = 0.7353334f;
            }
        }
    }
}
