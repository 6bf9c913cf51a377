/*
 * Event handlers for an ActiveReports daily sales report: they total the sales rows as they are
 * fetched and then decide what each footer shows. rptDiarioVentas_FetchData walks the
 * IList<DiarioVenta> data source with the index field y. It sums profit and subtotals of rows that
 * are not cancelled, copies period and accumulated totals from the first row into the index
 * arrays, and adds each row to document buckets under the company and document keys it tracks. The
 * footer Format handlers hide a footer whose three total boxes repeat another level's text, and
 * compute adjusted totals from two optional adjustment fields, showing or collapsing those rows.
 * groupFooterEmpresa_Format also writes empCom back, so FetchData's company comparison sees the
 * latest company, and groupFooter1_Format attaches subRptDiarioVentaAcumulado reports built from
 * the period lists.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;

    /// <summary>
    /// Summary description for rptDiarioVentasTotalesAnualizado.
    /// </summary>
    public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            // Stays true unless one of the two adjustment boxes (textBox245 or textBox233) holds a
            // nonzero number, and it decides below whether the adjustment rows are shown and how
            // tall the footer is.
            bool todosContados = true;

            // Each level's three total boxes are joined into one string so the footers can be
            // compared by text; e.g. "100.00", "16.00" and "116.00" become "100.0016.00116.00",
            // and the same figures at another level give an equal string.
            string totCliTC = "" + this.textBox10.Text + this.textBox45.Text + this.textBox51.Text;
            string gtotEmpTC = "" + this.textBox8.Text + this.textBox32.Text + this.textBox37.Text;
            string totTC1 = this.textBox7.Text + this.textBox9.Text + this.textBox31.Text;

            // The company footer is hidden when its totals text equals the document-level or
            // client-level text, so the same figures are not printed twice.
            if (totTC1 == gtotEmpTC || totTC1 == totCliTC)
            {
                groupFooterEmpresa.Visible = false;
            }

            // First adjustment: when textBox245 has a nonzero value, textBox245/246/247 are added
            // to the base totals in textBox7/9/31 and written to textBox236/237/238. Non-numeric
            // text makes decimal.Parse throw, while empty boxes count as zero inside the sums. If
            // textBox245 holds exactly zero, this block leaves textBox236–238 as they were.
            if (!string.IsNullOrEmpty(this.textBox245.Text))
            {
                if (decimal.Parse(this.textBox245.Text) != 0)
                {
                    // Example: textBox7 "1,000.00" plus textBox245 "50" writes "1,050.00"; the
                    // "#,##0.00" format adds group separators and always two decimals.
                    this.textBox236.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox7.Text) ? "0" : this.textBox7.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox245.Text) ? "0" : this.textBox245.Text))).ToString("#,##0.00");
                    this.textBox237.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox9.Text) ? "0" : this.textBox9.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox246.Text) ? "0" : this.textBox246.Text))).ToString("#,##0.00");
                    this.textBox238.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox31.Text) ? "0" : this.textBox31.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox247.Text) ? "0" : this.textBox247.Text))).ToString("#,##0.00");

                    todosContados = false;
                }
            }
            else
            {
                // With no first adjustment, the result boxes only repeat the base totals in the
                // same number format.
                this.textBox236.Text = decimal.Parse((string.IsNullOrEmpty(this.textBox7.Text) ? "0" : this.textBox7.Text)).ToString("#,##0.00");
                this.textBox237.Text = decimal.Parse((string.IsNullOrEmpty(this.textBox9.Text) ? "0" : this.textBox9.Text)).ToString("#,##0.00");
                this.textBox238.Text = decimal.Parse((string.IsNullOrEmpty(this.textBox31.Text) ? "0" : this.textBox31.Text)).ToString("#,##0.00");
            }

            // Second adjustment: when textBox233 is nonzero, the base-plus-first-adjustment sums
            // are computed again from the base boxes and then textBox233/234/235 are subtracted.
            // Because it restarts from textBox7/9/31, the result does not depend on whether the
            // first block ran.
            if (!string.IsNullOrEmpty(this.textBox233.Text))
            {
                if (decimal.Parse(this.textBox233.Text) != 0)
                {

                    this.textBox236.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox7.Text) ? "0" : this.textBox7.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox245.Text) ? "0" : this.textBox245.Text))).ToString("#,##0.00");
                    this.textBox237.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox9.Text) ? "0" : this.textBox9.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox246.Text) ? "0" : this.textBox246.Text))).ToString("#,##0.00");
                    this.textBox238.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox31.Text) ? "0" : this.textBox31.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox247.Text) ? "0" : this.textBox247.Text))).ToString("#,##0.00");

                    // Reads back the text just formatted; decimal.Parse's default number style
                    // accepts the group separators that "#,##0.00" wrote. Example: base 1,000,
                    // textBox245 50, textBox233 30 gives "1,020.00".
                    this.textBox236.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox236.Text) ? "0" : this.textBox236.Text)) - decimal.Parse((string.IsNullOrEmpty(this.textBox233.Text) ? "0" : this.textBox233.Text))).ToString("#,##0.00");
                    this.textBox237.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox237.Text) ? "0" : this.textBox237.Text)) - decimal.Parse((string.IsNullOrEmpty(this.textBox234.Text) ? "0" : this.textBox234.Text))).ToString("#,##0.00");
                    this.textBox238.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox238.Text) ? "0" : this.textBox238.Text)) - decimal.Parse((string.IsNullOrEmpty(this.textBox235.Text) ? "0" : this.textBox235.Text))).ToString("#,##0.00");

                    todosContados = false;
                }
            }



            // The same controls are used for every company group, so each branch sets every
            // visibility flag and the height explicitly. Otherwise values set for one group would
            // carry into the next.
            if (todosContados)
            {
                this.textBox233.Visible = false;
                this.textBox234.Visible = false;
                this.textBox235.Visible = false;

                this.textBox236.Visible = false;
                this.textBox237.Visible = false;
                this.textBox238.Visible = false;

                this.textBox245.Visible = false;
                this.textBox246.Visible = false;
                this.textBox247.Visible = false;

                this.label36.Visible = false;
                this.label37.Visible = false;
                this.label40.Visible = false;

                // With no adjustment, the footer shrinks to 0.3 so the hidden rows leave no blank
                // space; the else branch restores the taller layout.
                this.groupFooterEmpresa.Height = .3f;
            }
            else
            {
                this.textBox233.Visible = true;
                this.textBox234.Visible = true;
                this.textBox235.Visible = true;

                this.textBox236.Visible = true;
                this.textBox237.Visible = true;
                this.textBox238.Visible = true;

                this.textBox245.Visible = true;
                this.textBox246.Visible = true;
                this.textBox247.Visible = true;

                this.label40.Visible = true;
                this.label36.Visible = true;
                this.label37.Visible = true;


                this.groupFooterEmpresa.Height = .735333419f;
            }
            // Copies the current row's company key into the baseline that FetchData compares, so
            // the rows that follow count as the same company.
            empCom = empComAct;
            // saltoEmpresa is a string parsed as a boolean: "True" or "False" in any letter case,
            // and any other value throws. When true, each company group starts on a new page.
            if (bool.Parse(saltoEmpresa)) this.groupEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
        }

        /// <summary>
        /// Raised once per record; the field y is the shared cursor into the data source, and the
        /// trailing y++ advances it.
        /// </summary>
        private void rptDiarioVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The record count is read again from the data source on each call and kept in the
            // totalRegistros field.
            totalRegistros = ((IList<DiarioVenta>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count;

            // Once y reaches the count, no row is processed and only the cursor moves on.
            if (y < totalRegistros)
            {
                var fila = ((IList<DiarioVenta>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[y];

                //Venta ignorando Canceladas
                if (!fila.FechaCancelacion.HasValue)
                {
                    // Cancelled rows (FechaCancelacion set) add nothing to profit or subtotal; all
                    // other rows feed these overall sums.
                    _totalUtilidadComp += fila.UtilidadVenta;
                    _subTotalComp += fila.SubTotal;
                }

                //Venta de Contado o Contra entrega ignorando canceladas
                if (!fila.FechaCancelacion.HasValue)
                {
                    // The comparisons are exact and case-sensitive: only "COD" and "Cont" rows go
                    // into the cash-on-delivery and cash buckets, and other account types reach
                    // only the overall sums above.
                    if (fila.CuentaVentaAbreviacion == "COD")
                    {
                        _totalUtilidadCOD += fila.UtilidadVenta;
                        _subTotalCOD += fila.SubTotal;
                    }
                    if (fila.CuentaVentaAbreviacion == "Cont")
                    {
                        _totalutilidadContado += fila.UtilidadVenta;
                        _subTotalContado += fila.SubTotal;
                    }

                }

                // textBox12 shows the seller of the row being fetched.
                textBox12.Text = fila.NombreVendedor;
                // The current row's document and company keys, which the check below compares with
                // the baseline keys claveTC and empCom.
                claveTCAct = fila.DocumentoClave;
                empComAct = fila.EmpresaClave;
                if (y == 0)
                {
                    claveTC = fila.DocumentoClave;
                    empCom = fila.EmpresaClave;
                    folioFalt = fila.FolioFaltantes;
                    this.reportFooterGeneral.Visible = false;

                    //ASIGNACION DE VARIABLES
                    //PRIMERA FILA
                    _totalsubTotalPeriodo[0] = fila.TotSubtotal;
                    // Index positions 0–6 pair each subtotal, counter, tax and total of one group
                    // of fields (cash, credit, transit, the two Act sets, other income, client
                    // interest), in the same order in every array.
                    _contador[0] = fila.ContContado;
                    _totalIva[0] = fila.TotIva;
                    _totalPeriodo[0] = fila.TotTotal;

                    _totalsubTotalPeriodo[1] = fila.TotSubtotalCred;
                    _contador[1] = fila.ContCredito;
                    _totalIva[1] = fila.TotIvaCred;
                    _totalPeriodo[1] = fila.TotTotalCred;



                    _totalsubTotalPeriodo[2] = fila.TotSubtotalTrans;
                    _contador[2] = fila.ContTransito;
                    _totalIva[2] = fila.TotIvaTrans;
                    _totalPeriodo[2] = fila.TotTotalTrans;

                    _totalsubTotalPeriodo[3] = fila.TotSubtotalAct0;
                    _contador[3] = fila.ContActF0;
                    _totalIva[3] = fila.TotIvaAct0;
                    _totalPeriodo[3] = fila.TotTotalAct0;

                    _totalsubTotalPeriodo[4] = fila.TotSubtotalAct;
                    _contador[4] = fila.ContActF;
                    _totalIva[4] = fila.TotIvaAct;
                    _totalPeriodo[4] = fila.TotTotalAct;

                    _totalsubTotalPeriodo[5] = fila.TotSubtotalOtroIng;
                    _contador[5] = fila.ContOtroI;
                    _totalIva[5] = fila.TotIvaOtroIng;
                    _totalPeriodo[5] = fila.TotTotalOtroIng;

                    _totalsubTotalPeriodo[6] = fila.TotSubtotalIntClien;
                    _contador[6] = fila.ContIntClien;
                    _totalIva[6] = fila.TotIvaIntClien;
                    _totalPeriodo[6] = fila.TotTotalIntClien;


                    //PRIMERA FILA ACUMULADO
                    _totalsubTotalPeriodoAcum[0] = fila.TotSubtotalAcum;
                    _contadorAcum[0] = fila.ContContadoAcu;
                    _totalIvaAcum[0] = fila.TotIvaAcum;
                    _totalPeriodoAcum[0] = fila.TotTotalAcum;


                    _totalsubTotalPeriodoAcum[1] = fila.TotSubtotalCredAcum;
                    _contadorAcum[1] = fila.ContCreditoAcu;
                    _totalIvaAcum[1] = fila.TotIvaCredAcum;
                    _totalPeriodoAcum[1] = fila.TotTotalCredAcum;



                    _totalsubTotalPeriodoAcum[2] = fila.TotSubtotalTransAcum;
                    _contadorAcum[2] = fila.ContTransitoAcu;
                    _totalIvaAcum[2] = fila.TotIvaTransAcum;
                    _totalPeriodoAcum[2] = fila.TotTotalTransAcum;

                    _totalsubTotalPeriodoAcum[3] = fila.TotSubtotalAct0Acum;
                    _contadorAcum[3] = fila.ContActF0Acu;
                    _totalIvaAcum[3] = fila.TotIvaAct0Acum;
                    _totalPeriodoAcum[3] = fila.TotTotalAct0Acum;

                    _totalsubTotalPeriodoAcum[4] = fila.TotSubtotalActAcum;
                    _contadorAcum[4] = fila.ContActFAcu;
                    _totalIvaAcum[4] = fila.TotIvaActAcum;
                    _totalPeriodoAcum[4] = fila.TotTotalActAcum;

                    _totalsubTotalPeriodoAcum[5] = fila.TotSubtotalOtroIngAcum;
                    _contadorAcum[5] = fila.ContOtroIAcu;
                    _totalIvaAcum[5] = fila.TotIvaOtroIngAcum;
                    _totalPeriodoAcum[5] = fila.TotTotalOtroIngAcum;

                    _totalsubTotalPeriodoAcum[6] = fila.TotSubtotalIntClienAcum;
                    _contadorAcum[6] = fila.ContIntClienAcu;
                    _totalIvaAcum[6] = fila.TotIvaIntClienAcum;
                    _totalPeriodoAcum[6] = fila.TotTotalIntClienAcum;
                }

                // A row joins the document buckets only if its document key matches claveTC and
                // either its company matches empCom or bucket 0 has counted no rows yet.
                if ((empCom == empComAct || _tcContador[0] == 0) && claveTCAct == claveTC)
                {
                    // While bucket 0 is still empty, a different company becomes the new baseline
                    // instead of blocking the row.
                    if (_tcContador[0] == 0 && empCom != empComAct)
                    {
                        empCom = empComAct;
                    }
                    // Rows with an empty non-sale abbreviation go to bucket 0 and all others,
                    // including null, to bucket 1. Tax is taken as Total − SubTotal, e.g. 116 −
                    // 100 = 16.
                    if (fila.CuentaVentaNoVentaAbrev == "")
                    {
                        _tcsubTotal[0] += fila.SubTotal;
                        _tcIva[0] += fila.Total - fila.SubTotal;
                        _tcTotal[0] += fila.Total;
                        _tcContador[0]++;
                    }
                    else
                    {
                        _tcsubTotal[1] += fila.SubTotal;
                        _tcIva[1] += fila.Total - fila.SubTotal;
                        _tcTotal[1] += fila.Total;
                        _tcContador[1]++;
                    }
                }
                else
                {
                    // For a row that does not match, y-- cancels the y++ at the end, so y is the
                    // same at the next call and the same row is read again.
                    y--;
                }
                
                // The company group header is hidden for rows of the company in this report's
                // IdEmpresa and shown for any other company.
                if (this.IdEmpresa == fila.IdEmpresa)
                {
                    this.groupEmpresa.Visible = false;
                     
                }
                else
                {
                    this.groupEmpresa.Visible = true;
                }
            }
            // Runs on every call, including past the last row and after the decrement above.
            y++;
        }

        private void reportFooterReport_Format(object sender, EventArgs e)
        {
            // Builds the same joined totals strings as the company footer, for comparison with the
            // report totals in textBox1/2/40.
            string etqFooter = "" + this.textBox10.Text + this.textBox45.Text + this.textBox51.Text;
            string etqFooter2 = "" + this.textBox8.Text + this.textBox32.Text + this.textBox37.Text;
            string etqFooter3 = this.textBox7.Text + this.textBox9.Text + this.textBox31.Text;

            string reportFooter = this.textBox1.Text + this.textBox2.Text + this.textBox40.Text;

            // The general footer is hidden when its totals repeat any lower level. It is shown
            // anyway when grouping is by client key, the detail section is hidden and
            // agrupadosEmpSuc is "2".
            if (reportFooter == etqFooter3 || reportFooter == etqFooter2 || reportFooter == etqFooter)
            {
                this.groupFooterGeneral.Visible = false;

                if (agrupadosCliente == "vd.Venta.Cliente.Clave" && !this.detail.Visible && agrupadosEmpSuc == "2")
                {
                    this.groupFooterGeneral.Visible = true;
                }
            }

            // Same adjustment scheme as the company footer: textBox344/340/337 are added to
            // textBox1/2/40, and textBox343/342/339 are subtracted, with results in
            // textBox345/341/338.
            bool todosContados = true;
            if (!string.IsNullOrEmpty(this.textBox344.Text))
            {
                if (decimal.Parse(this.textBox344.Text) != 0)
                {
                    this.textBox345.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox1.Text) ? "0" : this.textBox1.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox344.Text) ? "0" : this.textBox344.Text))).ToString("#,##0.00");
                    this.textBox341.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox2.Text) ? "0" : this.textBox2.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox340.Text) ? "0" : this.textBox340.Text))).ToString("#,##0.00");
                    this.textBox338.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox40.Text) ? "0" : this.textBox40.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox337.Text) ? "0" : this.textBox337.Text))).ToString("#,##0.00");

                    todosContados = false;
                }
            }
            else
            {
                this.textBox345.Text = decimal.Parse((string.IsNullOrEmpty(this.textBox1.Text) ? "0" : this.textBox1.Text)).ToString("#,##0.00");
                this.textBox341.Text = decimal.Parse((string.IsNullOrEmpty(this.textBox2.Text) ? "0" : this.textBox2.Text)).ToString("#,##0.00");
                this.textBox338.Text = decimal.Parse((string.IsNullOrEmpty(this.textBox40.Text) ? "0" : this.textBox40.Text)).ToString("#,##0.00");
            }

            if (!string.IsNullOrEmpty(this.textBox343.Text))
            {
                if (decimal.Parse(this.textBox343.Text) != 0)
                {
                    // The sums are recomputed from the base boxes before the subtraction, so a
                    // value of 0 in textBox344 (first block skipped) still gives base minus the
                    // second adjustment.
                    this.textBox345.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox1.Text) ? "0" : this.textBox1.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox344.Text) ? "0" : this.textBox344.Text))).ToString("#,##0.00");
                    this.textBox341.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox2.Text) ? "0" : this.textBox2.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox340.Text) ? "0" : this.textBox340.Text))).ToString("#,##0.00");
                    this.textBox338.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox40.Text) ? "0" : this.textBox40.Text)) + decimal.Parse((string.IsNullOrEmpty(this.textBox337.Text) ? "0" : this.textBox337.Text))).ToString("#,##0.00");
                    this.textBox345.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox345.Text) ? "0" : this.textBox345.Text)) - decimal.Parse((string.IsNullOrEmpty(this.textBox343.Text) ? "0" : this.textBox343.Text))).ToString("#,##0.00");
                    this.textBox341.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox341.Text) ? "0" : this.textBox341.Text)) - decimal.Parse((string.IsNullOrEmpty(this.textBox342.Text) ? "0" : this.textBox342.Text))).ToString("#,##0.00");
                    this.textBox338.Text = (decimal.Parse((string.IsNullOrEmpty(this.textBox338.Text) ? "0" : this.textBox338.Text)) - decimal.Parse((string.IsNullOrEmpty(this.textBox339.Text) ? "0" : this.textBox339.Text))).ToString("#,##0.00");

                    todosContados = false;
                }
            }

            // As in the company footer, every adjustment control and label is set in both
            // branches, and the height switches between 0.3 and the taller layout.
            if (todosContados)
            {
                this.textBox343.Visible = false;
                this.textBox344.Visible = false;
                this.textBox345.Visible = false;

                this.textBox340.Visible = false;
                this.textBox341.Visible = false;
                this.textBox342.Visible = false;

                this.textBox337.Visible = false;
                this.textBox338.Visible = false;
                this.textBox339.Visible = false;

                this.label50.Visible = false;
                this.label49.Visible = false;
                this.label48.Visible = false;

                this.groupFooterGeneral.Height = .3f;
            }
            else
            {

                this.textBox343.Visible = true;
                this.textBox344.Visible = true;
                this.textBox345.Visible = true;

                this.textBox340.Visible = true;
                this.textBox341.Visible = true;
                this.textBox342.Visible = true;

                this.textBox337.Visible = true;
                this.textBox338.Visible = true;
                this.textBox339.Visible = true;

                this.label50.Visible = true;
                this.label49.Visible = true;
                this.label48.Visible = true;

                this.groupFooterGeneral.Height = .735333419f;
            }
        }

        /// <summary>
        /// The empty handlers that follow do nothing when the report raises them.
        /// </summary>
        private void groupEtiquetas_BeforePrint(object sender, EventArgs e)
        {

        }


        private void detail_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupGrupoFamiliaCliente_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterCliente_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterCrediContado_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterCuentaVenta_BeforePrint(object sender, EventArgs e)
        {
            // The condition reads textBox150, but the percentage divides textBox350 by textBox349.
            // Non-numeric text in any of them makes decimal.Parse throw.
            if (decimal.Parse(this.textBox150.Text) != 0)
            {
                // Example: 25 / 200 × 100 = 12.5, rounded to two decimals and shown as "12.50%".
                this.textBox358.Text = decimal.Round((((decimal.Parse(this.textBox350.Text) / decimal.Parse(this.textBox349.Text)) * 100)), 2) + "%";
            }
            else
            {
                // The zero case writes the fixed text "0.0%" instead of dividing.
                this.textBox358.Text = "0.0%";
            }
        }

        private void groupFooterUsuarioElabora_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterTrabajador_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterVendedor_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {

        }

        private void reportFooterGeneral_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterDocumento_AfterPrint(object sender, EventArgs e)
        {

        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // The period-total subreport is attached only when PeriodoVentasNoVentas has more than
            // one entry. Otherwise both subreports and this footer are hidden.
            if (PeriodoVentasNoVentas.Count > 1)
            {
                var otros = new subRptDiarioVentaAcumulado("Total Del Día/Período", 0, 0, false);
                otros.DataSource = PeriodoVentasNoVentas;
                this.subRptPeriodo.Report = otros;
            }
            else
            {
                this.subRptPeriodo.Visible = false;
                this.subReport1.Visible = false;
                groupFooter1.Visible = false;
            }
            // Sum returns 0 for an empty list, so two empty lists count as equal. Equal subtotals
            // mean net sales would repeat the period total, so the net-sales subreport is hidden.
            if(PeriodoVenta.Sum(p => p.SubTotal) ==
                PeriodoVentasNoVentas.Sum(p=> p.SubTotal))
            {
                this.subReport1.Visible = false;
            }
            else
            {
                // Net sales are bound to PeriodoVenta. If the earlier branch hid subReport1, this
                // assignment does not make it visible again.
                var netas = new subRptDiarioVentaAcumulado("Total Ventas Netas", 1, 1, false);
                netas.DataSource = PeriodoVenta;
                this.subReport1.Report = netas;
            }
        }
    }
}
#pragma warning restore 1591
