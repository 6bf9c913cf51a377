/*
 * Two ActiveReports Format handlers finish the concept and user group footers of a report whose
 * data source is a list of Comprobante items. Each one reads the totals already shown in its
 * footer's text boxes, computes an IVA percentage, and then, if the footer is visible, filters the
 * full list again by a pipe-separated key read from a text box. It adds up the tax amounts of the
 * matching items and writes matching label and amount columns. The footer's controls are moved and
 * its height is changed depending on whether any extra lines were produced. Both handlers share
 * the cached list in lista and the payroll switch esNomina, and the concept footer also compares
 * its totals with ultimoReponer.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections.Generic;
using System.Linq;
using VelleLio.CFD.Core;

namespace  SuperADMINISTRADOR.Web.Reports
{
	public partial class rptAsignacionXMLSPagar : DataDynamics.ActiveReports.ActiveReport 
	{
        private void groupFooterConcepto_Format(object sender, EventArgs e)
        {
            // The four concept totals, joined as they are displayed, form a signature for this
            // footer. If it equals ultimoReponer, the footer is hidden and the rest of the work
            // below is skipped.
            String strPonBio = String.Format("{0}{1}{2}{3}", txttc1.Text, txttc2.Text, txttc3.Text, txttc4.Text);
            if (ultimoReponer == strPonBio)
                groupFooterConcepto.Visible = false;
            else
                groupFooterConcepto.Visible = true;

            
            // Commas are removed because they are thousands separators, so "1,234.50" parses as
            // 1234.50. These parses run whether or not the footer is visible, so any text box
            // holding non-numeric text makes decimal.Parse throw.
            decimal totalSubtotal = decimal.Parse(txttc4.Text.Replace(",", ""));
            decimal totalConceptoTotal = decimal.Parse(txtTotalConcepto.Text.Replace(",", ""));
            txtPorcReponerConcepto.Text = "Reponer: ";

            decimal subtotalConcepto = decimal.Parse(txtSubtotalConcepto.Text.Replace(",", ""));
            decimal ivaConcepto = decimal.Parse(txtIvaConcepto.Text.Replace(",", ""));
            // The IVA share of the subtotal, rounded to two decimals: a subtotal of 1,000.00 with
            // IVA of 160.00 gives "16.00%". A zero or negative subtotal skips the division and
            // shows "0.00%".
            if (subtotalConcepto > 0)
                txtPorcentajeIvaConcepto.Text = Math.Round((ivaConcepto / subtotalConcepto) * 100, 2).ToString("0.00") + "%";
            else
                txtPorcentajeIvaConcepto.Text = "0.00%";
            
            
            // Only a visible footer gets the extra breakdown, so a footer hidden as a repeat above
            // leaves its extra controls untouched.
            if (this.groupFooterConcepto.Visible)
            {
                // The list is taken from DataSource the first time it is needed and reused after
                // that. The explicit cast throws if DataSource is not an IList<Comprobante>.
                if (lista == null)
                    lista = (IList<Comprobante>)this.DataSource;

                // The key must have at least four parts, in the order concept, user, receiver RFC,
                // issuer RFC. For example, "A|B|C|D" gives concept A and issuer RFC D. With fewer
                // parts, the indexing below throws.
                var agrupador = txtAgrupadorConcepto.Text.Split('|');
                // The first initializer only fixes the anonymous type. The reassignment must use
                // the same property names, types and order to compile.
                var usuarioCajaEvaluar = new { concepto = "", nombreUsuario = "", receptor = "", emisorRfc ="" };
                usuarioCajaEvaluar = new { concepto = agrupador[0], nombreUsuario = agrupador[1].ToString(), receptor = agrupador[2], 
                                           emisorRfc = agrupador[3] };

                IList<Comprobante> tablaDatosEvaluar;
                // In payroll mode the concept is not part of the filter, so rows from every
                // concept for that user, receiver and RFC are summed.
                if(!esNomina)
                    tablaDatosEvaluar = lista.Where(P => P.ReceptorRfc == usuarioCajaEvaluar.receptor && 
                                                        P.ConceptoGastoNombre == usuarioCajaEvaluar.concepto &&
                                                        P.NombreUsuarioReposicion == usuarioCajaEvaluar.nombreUsuario &&
                                                        P.Emisor.Rfc == usuarioCajaEvaluar.emisorRfc).ToList().Cast<Comprobante>().ToList();
                else
                    tablaDatosEvaluar = lista.Where(P => P.ReceptorRfc == usuarioCajaEvaluar.receptor &&
                                                        P.NombreUsuarioReposicion == usuarioCajaEvaluar.nombreUsuario &&
                                                        P.Emisor.Rfc == usuarioCajaEvaluar.emisorRfc).ToList().Cast<Comprobante>().ToList();

                // When no item matches, this handler leaves the extra-totals controls, their
                // positions and the footer height as they are.
                if (tablaDatosEvaluar.Count > 0)
                {
                    string Tos = "";
                    string Otrost="";
                    if(!esNomina)
                    {
                        // Each total is summed over all the matching items. Only amounts greater
                        // than zero get a line below.
                        decimal totalIeps = tablaDatosEvaluar.Sum(P => P.TotalImporteIEPS);
                        decimal totalIepsg = tablaDatosEvaluar.Sum(P => P.TotalImporteIEPSGasolina);
                        List<Comprobante> TablaSubsidioDiesel = tablaDatosEvaluar.Where(P => P.TotalImporteIEPSGasolina > 0).Select(P => P).ToList().Cast<Comprobante>().ToList();
                        decimal totalTasaCeroExc = tablaDatosEvaluar.Sum(P => P.TotalImporteTasaCeroExcento);
                        decimal totalTua = tablaDatosEvaluar.Sum(P => P.ImporteTua);
                        decimal totalito = tablaDatosEvaluar.Sum(P => P.ImporteImpuestoLocalTrasladado);
                        decimal totalivaret = tablaDatosEvaluar.Sum(P => P.TotalImporteIVARetenido);
                        decimal totalisrret = tablaDatosEvaluar.Sum(P => P.TotalImporteISRRetenido);
                        decimal TotalImss = tablaDatosEvaluar.Sum(P => P.CuotasImss);
                        decimal TotalDerAlum = tablaDatosEvaluar.Sum(P => P.DerechoAlumbrado);

                        // This is the expected "other" amount: the added taxes and charges minus
                        // both retentions. For example, IEPS 10 plus TUA 5 minus ISR retained 3
                        // gives 12.
                        decimal totalOtrosTrasLe = totalIeps + totalIepsg + totalTasaCeroExc + totalTua + totalito + TotalImss + TotalDerAlum - totalivaret - totalisrret;
                        
                        // Labels go into Otrost and amounts into Tos, each ended by "\n". Line N
                        // of the label text therefore lines up with line N of the amount text, so
                        // both must always be appended together.
                        if (totalTasaCeroExc > 0)
                        {
                            Otrost += "Subtotal Tasa 0/Exento:\n";
                            Tos += totalTasaCeroExc.ToString("#,##0.00") + "\n";
                        }
                        if (TotalImss > 0)
                        {
                            Otrost += "Cuotas IMSS:\n";
                            Tos += TotalImss.ToString("#,##0.00") + "\n";
                        }
                        if (totalTua > 0)
                        {
                            Otrost += "TUA:\n";
                            Tos += totalTua.ToString("#,##0.00") + "\n";
                        }
                        if (totalIepsg > 0)
                        {
                            Otrost += "IEPS Gasolina:\n";
                            Tos += totalIepsg.ToString("#,##0.00") + "\n";
                        }
                        if (totalIeps > 0)
                        {
                            Otrost += "IEPS Desglosado:\n";
                            Tos += totalIeps.ToString("#,##0.00") + "\n";
                        }
                        if (totalisrret > 0)
                        {
                            // Retentions are shown with a leading minus sign because they were
                            // subtracted in the expected total above.
                            Otrost += "ISR Retenido: \n";
                            Tos += "-" + totalisrret.ToString("#,##0.00") + "\n";
                        }
                        if (totalivaret > 0)
                        {
                            Otrost += "IVA Retenido: \n";
                            Tos += "-" + totalivaret.ToString("#,##0.00") + "\n";
                        }
                        if (totalito > 0)
                        {
                            Otrost += "Impuesto Local Trasladado:\n";
                            Tos += totalito.ToString("#,##0.00") + "\n";
                        }
                        if (TotalDerAlum > 0)
                        {
                            Otrost += "Derecho Alumbrado Público:\n";
                            Tos += TotalDerAlum.ToString("#,##0.00") + "\n";
                        }


                        // The displayed "other" total is checked against the rounded computed one,
                        // and any gap is shown as an "Desconocido" line. The gap uses the
                        // unrounded computed value: with 15.00 shown and 12.004 computed, the
                        // rounded 12.00 differs from 15.00, so 2.996 is added and displayed as
                        // "3.00".
                        decimal totFiltTotal = decimal.Parse(txtOTrosConcepto.Text.Replace(",", ""));
                        if (Math.Round(totalOtrosTrasLe, 2) != totFiltTotal)
                        {
                            Otrost += "Desconocido:\n";
                            Tos += (totFiltTotal- totalOtrosTrasLe).ToString("#,##0.00") + "\n";
                        }
                    }
                    else
                    {
                        // In payroll mode only the employment subsidy is reported. It is listed
                        // when it is non-zero, so a negative sum shows too. The separator here is
                        // a space, not a newline.
                        decimal totalSubsidioEmpleado = tablaDatosEvaluar.Sum(P => P.SubsidioEmpleo);
                        if (totalSubsidioEmpleado != 0)
                        {
                            Otrost += "Subsidio empleado: ";
                            Tos += totalSubsidioEmpleado.ToString("#,##0.00") + " ";
                        }
                    }

                    // Tos is non-empty exactly when at least one line was appended above.
                    if (!String.IsNullOrEmpty(Tos))
                    {
                        this.txtTotalesOtros.Visible = true;
                        this.txtconceptootrosetiqueta.Visible = true;
                        // This drops the final separator ("\n" or " ") from the amounts only. The
                        // label text keeps its trailing separator.
                        Tos = Tos.Substring(0, Tos.Length - 1);

                        this.txtconceptootrosetiqueta.Text = Otrost;
                        // The same label text is also copied into textBox53 and textBox47.
                        this.textBox53.Text = this.textBox47.Text = Otrost;
                        this.txtTotalesOtros.Text = Tos;
                        // The footer's main row moves down to 0.31 and the footer grows to .3 to
                        // make room for the extra lines above it.
                        txtAgrupadorConcepto.Location = new PointF(txtAgrupadorConcepto.Location.X, 0.31F);
                        txtPorcReponerConcepto.Location = new PointF(txtPorcReponerConcepto.Location.X, 0.31F);
                        txttc1.Location = new PointF(txttc1.Location.X, 0.31F);
                        txttc2.Location = new PointF(txttc2.Location.X, 0.31F);
                        txttc3.Location = new PointF(txttc3.Location.X, 0.31F);
                        txttc4.Location = new PointF(txttc4.Location.X, 0.31F);
                        this.groupFooterConcepto.Height = .3F;

                    }
                    else
                    {
                        this.txtTotalesOtros.Text = "";
                        this.txtTotalesOtros.Visible = false;
                        this.txtconceptootrosetiqueta.Visible = false;
                        this.txtconceptootrosetiqueta.Text = "";
                        // With no extra lines, the row goes back to 0.16 and the footer to .2.
                        // This restores the layout a previous group may have expanded.
                        txtAgrupadorConcepto.Location = new PointF(txtAgrupadorConcepto.Location.X, 0.16F);
                        txtPorcReponerConcepto.Location = new PointF(txtPorcReponerConcepto.Location.X, 0.16F);
                        txttc1.Location = new PointF(txttc1.Location.X, 0.16F);
                        txttc2.Location = new PointF(txttc2.Location.X, 0.16F);
                        txttc3.Location = new PointF(txttc3.Location.X, 0.16F);
                        txttc4.Location = new PointF(txttc4.Location.X, 0.16F);
                        this.groupFooterConcepto.Height = .2F;
                    }
                }
            }
        }
        

        private void groupFooterUsuarioCaja_Format(object sender, EventArgs e)
        {
            // The same comma-stripping parse as in the concept footer is used here. A non-numeric
            // value in any of these boxes throws before the visibility check.
            decimal subtotalPagar = decimal.Parse(txtSubtotalUsuario.Text.Replace(",", ""));
            decimal ivaPagar = decimal.Parse(txtIvaUsuario.Text.Replace(",", ""));
            decimal subtotalGeneral = decimal.Parse(txtu4.Text.Replace(",", ""));
            
            decimal totalPagar = decimal.Parse(txtTotalUsuario.Text.Replace(",", ""));

            txtPorcReponerUsuario.Text = "Reponer: ";
            // As in the concept footer, the percentage is shown only for a positive subtotal.
            // Otherwise it shows "0.00%".
            if (subtotalPagar > 0)
                txtPorcentajeIvaUsuario.Text = Math.Round((ivaPagar / subtotalPagar) * 100, 2).ToString("0.00") + "%";
            else
                txtPorcentajeIvaUsuario.Text = "0.00%";

            // This handler does not set its own footer's Visible. It acts on whatever visibility
            // the footer already has.
            if (this.groupFooterUsuarioCaja.Visible)
            {
                if (lista == null)
                    lista = (IList<Comprobante>)this.DataSource;

                // This key uses a different order from the concept footer: user, receiver RFC,
                // issuer RFC, concept. It still needs at least four parts.
                var agrupador = txtAgrupadorUsuario.Text.Split('|');
                var usuarioCajaEvaluar = new { nombreUSuario = "", receptor = "", emisorRfc="", conceptoNombre="" };
                usuarioCajaEvaluar = new { nombreUSuario = agrupador[0], receptor = agrupador[1], emisorRfc = agrupador[2],
                                           conceptoNombre = agrupador[3] };

                // The filter has the same fields as the concept footer, written in a different
                // order.
                IList<Comprobante> tablaDatosEvaluar;
                // As in the concept footer, the concept filter is skipped in payroll mode.
                if (!esNomina)
                    tablaDatosEvaluar = lista.Where(P => P.ReceptorRfc == usuarioCajaEvaluar.receptor && P.NombreUsuarioReposicion == usuarioCajaEvaluar.nombreUSuario &&
                                                    P.Emisor.Rfc == usuarioCajaEvaluar.emisorRfc && P.ConceptoGastoNombre == usuarioCajaEvaluar.conceptoNombre).ToList().Cast<Comprobante>().ToList();
                else
                    tablaDatosEvaluar = lista.Where(P => P.ReceptorRfc == usuarioCajaEvaluar.receptor && P.NombreUsuarioReposicion == usuarioCajaEvaluar.nombreUSuario &&
                                                    P.Emisor.Rfc == usuarioCajaEvaluar.emisorRfc).ToList().Cast<Comprobante>().ToList();

                // As in the concept footer, an empty match leaves the extra controls and the
                // footer height unchanged.
                if (tablaDatosEvaluar.Count > 0)
                {
                    string Tos = "";
                    string Otrost = "";

                    if (!esNomina)
                    {
                        decimal totalIeps = tablaDatosEvaluar.Sum(P => P.TotalImporteIEPS);
                        decimal totalIepsg = tablaDatosEvaluar.Sum(P => P.TotalImporteIEPSGasolina);
                        decimal totalTasaCeroExc = tablaDatosEvaluar.Sum(P => P.TotalImporteTasaCeroExcento);
                        decimal totalTua = tablaDatosEvaluar.Sum(P => P.ImporteTua);
                        decimal totalito = tablaDatosEvaluar.Sum(P => P.ImporteImpuestoLocalTrasladado);
                        decimal totalivaret = tablaDatosEvaluar.Sum(P => P.TotalImporteIVARetenido);
                        decimal totalisrret = tablaDatosEvaluar.Sum(P => P.TotalImporteISRRetenido);
                        decimal TotalImss = tablaDatosEvaluar.Sum(P => P.CuotasImss);
                        decimal TotalDerAlum = tablaDatosEvaluar.Sum(P => P.DerechoAlumbrado);

                        // The formula is the same as in the concept footer: additions minus ISR
                        // and IVA retentions.
                        decimal totalOtrosTrasLe = totalIeps + totalIepsg + totalTasaCeroExc + totalTua + totalito + TotalImss + TotalDerAlum - totalivaret - totalisrret;

                        
                        // The lines appear in the same order as in the concept footer, so both
                        // breakdowns read alike. Each label and its amount are appended together.
                        if (totalTasaCeroExc > 0)
                        {
                            Otrost += "Subtotal Tasa 0/Exento:\n";
                            Tos += totalTasaCeroExc.ToString("#,##0.00") + "\n";
                        }
                        if (TotalImss > 0)
                        {
                            Otrost += "Cuotas IMSS:\n";
                            Tos += TotalImss.ToString("#,##0.00") + "\n";
                        }
                        if (totalTua > 0)
                        {
                            Otrost += "TUA:\n";
                            Tos += totalTua.ToString("#,##0.00") + "\n";
                        }
                        if (totalIepsg > 0)
                        {
                            Otrost += "IEPS Gasolina:\n";
                            Tos += totalIepsg.ToString("#,##0.00") + "\n";
                        }
                        if (totalIeps > 0)
                        {
                            Otrost += "IEPS Desglosado:\n";
                            Tos += totalIeps.ToString("#,##0.00") + "\n";
                        }
                        if (totalisrret > 0)
                        {
                            Otrost += "ISR Retenido: \n";
                            Tos += "-" + totalisrret.ToString("#,##0.00") + "\n";
                        }
                        if (totalivaret > 0)
                        {
                            Otrost += "IVA Retenido: \n";
                            Tos += "-" + totalivaret.ToString("#,##0.00") + "\n";
                        }
                        if (totalito > 0)
                        {
                            Otrost += "Impuesto Local Trasladado:\n";
                            Tos += totalito.ToString("#,##0.00") + "\n";
                        }
                        if (TotalDerAlum > 0)
                        {
                            Otrost += "Derecho Alumbrado Público:\n";
                            Tos += TotalDerAlum.ToString("#,##0.00") + "\n";
                        }

                        // Here the displayed comparison total comes from textBox25. Any gap
                        // against the rounded computed total appears as "Desconocido", computed
                        // from the unrounded value.
                        decimal totFiltTotal = decimal.Parse(textBox25.Text.Replace(",", ""));
                        if (Math.Round(totalOtrosTrasLe, 2) != totFiltTotal)
                        {
                            Otrost += "Desconocido:\n";
                            Tos += (totFiltTotal - totalOtrosTrasLe).ToString("#,##0.00") + "\n";
                        }
                    }
                    else
                    {
                        // In payroll mode this is again only the summed employment subsidy, listed
                        // when it is non-zero and separated by a space.
                        decimal totalSubsidioEmpleado = tablaDatosEvaluar.Sum(P => P.SubsidioEmpleo);
                        if( totalSubsidioEmpleado!=0)
                        {
                            Otrost += "Subsidio empleado: ";
                            Tos += totalSubsidioEmpleado.ToString("#,##0.00") + " ";
                        }
                    }

                    if (!String.IsNullOrEmpty(Tos))
                    {
                        this.txtTotalesOtrosUsuario.Visible = true;
                        // This trims the last separator from the amounts only. The labels keep
                        // theirs.
                        Tos = Tos.Substring(0, Tos.Length - 1);
                        this.txtusuariootrosetiqueta.Text = Otrost;
                        // The label text is also copied to textBox62 and textBox63.
                        this.textBox62.Text=this.textBox63.Text = Otrost;
                        this.txtusuariootrosetiqueta.Visible = true;
                        this.txtTotalesOtrosUsuario.Text = Tos;

                        // The user row moves to 0.31 when extra lines are shown.
                        txtAgrupadorUsuario.Location = new PointF(txtAgrupadorUsuario.Location.X, 0.31F);
                        txtPorcReponerUsuario.Location = new PointF(txtPorcReponerUsuario.Location.X, 0.31F);
                        txtu1.Location = new PointF(txtu1.Location.X, 0.31F);
                        txtu2.Location = new PointF(txtu2.Location.X, 0.31F);
                        txtus3.Location = new PointF(txtus3.Location.X, 0.31F);
                        txtu4.Location = new PointF(txtu4.Location.X, 0.31F);
                        // Unlike the concept footer, the height here grows by 0.167 from its
                        // current value rather than being set to a fixed size. The else branch
                        // sets a fixed .594 instead.
                        this.groupFooterUsuarioCaja.Height = this.groupFooterUsuarioCaja.Height + 0.167F;
                    }
                    else
                    {
                        this.txtTotalesOtrosUsuario.Text = "";
                        this.txtTotalesOtrosUsuario.Visible = false;
                        this.txtusuariootrosetiqueta.Visible = false;
                        this.txtusuariootrosetiqueta.Text = "";
                        // With no extra lines, the row returns to 0.16 and the footer height is
                        // set to .594.
                        txtAgrupadorUsuario.Location = new PointF(txtAgrupadorUsuario.Location.X, 0.16F);
                        txtPorcReponerUsuario.Location = new PointF(txtPorcReponerUsuario.Location.X, 0.16F);
                        txtu1.Location = new PointF(txtu1.Location.X, 0.16F);
                        txtu2.Location = new PointF(txtu2.Location.X, 0.16F);
                        txtus3.Location = new PointF(txtus3.Location.X, 0.16F);
                        txtu4.Location = new PointF(txtu4.Location.X, 0.16F);
                        this.groupFooterUsuarioCaja.Height = .594F;
                    } 
                }
            }
        }
	}
}
