/*
 * Builds the totals shown in an ActiveReports report over a list of Comprobante records. When the
 * report starts, the records are sorted and summed per NombreUsuarioReposicion, and those sums
 * become the data source of the subRptAcumulados subreport. Each time the company group footer is
 * formatted, the handler reads the numbers already shown in its text boxes and works out an IVA
 * percentage. When the footer is shown, it also sums extra taxes over the records that match the
 * group's RFC and lays the footer out to fit those lines. The lista field holds the data source
 * across footers, while esNomina chooses whether records are matched by receptor or by emisor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.CFD.Core;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptAsignacionXMLSPagar.
    /// </summary>
    public partial class rptAsignacionXMLSPagar : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            // The footer is hidden when the user total and the company total read the same. The
            // comparison is on the formatted text, not on the numbers.
            if (txtTotalUsuario.Text == txtTotalEmpresa.Text)
            {
                groupFooterEmpresa.Visible = false;
            }
            else
            {
                groupFooterEmpresa.Visible = true;
            }

            // Commas are removed before parsing, so "1,234.50" becomes 1234.50. Any other text
            // that is not a number makes decimal.Parse throw.
            decimal subtotal = decimal.Parse(txtSubtotalEmpresa.Text.Replace(",", ""));
            decimal iva = decimal.Parse(txtIvaEmpresa.Text.Replace(",", ""));
            decimal otros = decimal.Parse(txte4.Text.Replace(",", ""));
            decimal total = decimal.Parse(txtTotalEmpresa.Text.Replace(",", ""));

            txtPorcReponerEmpresa.Text = "Reponer: ";
            // The guard avoids division by zero. For example, iva 160 over subtotal 1000 gives
            // 16.00%.
            if (subtotal > 0)
            {
                txtPorcentajeIvaEmpresa.Text = (Math.Round(iva/subtotal*100, 2).ToString("0.00")) + "%";
            }
            else
            {
                txtPorcentajeIvaEmpresa.Text = "0.00%";
            }

            if (groupFooterEmpresa.Visible)
            {
				// The list is taken from DataSource the first time a visible footer needs it and
				// is then reused for later footers.
				if (this.lista == null)
					lista = (IList<Comprobante>) DataSource;

                // The group text is read as "receptor|emisor". Element 1 only exists if the text
                // contains a pipe.
                String[] agrupador = txtAgrupadorEmpresa.Text.Split('|');
                var receptor = agrupador[0];
                var emisor = agrupador[1];

                IList<Comprobante> comprobantes = null;
                // Matching is done against the whole list, not only the current group's rows.
                // Non-payroll groups match by receptor RFC and payroll groups match by emisor RFC.
                if(!esNomina)
                    comprobantes = lista.Where(P => P.ReceptorRfc == receptor).Cast<Comprobante>().ToList();
                else
                    comprobantes = lista.Where(P => P.EmisorRfc == emisor).Cast<Comprobante>().ToList();

                if (comprobantes.Count > 0)
                {
                    string otrosImpuestosMostrar = "";
                    string conceptoMostrar = "";
                    if (!esNomina)
                    {
                        decimal ieps = comprobantes.Sum(P => P.TotalImporteIEPS);
                        decimal iepsGasolina = comprobantes.Sum(P => P.TotalImporteIEPSGasolina);
                        decimal tasaCero = comprobantes.Sum(P => P.TotalImporteTasaCeroExcento);
                        decimal tua = comprobantes.Sum(P => P.ImporteTua);
                        decimal impuestoLocal = comprobantes.Sum(P => P.ImporteImpuestoLocalTrasladado);
                        decimal ivaRetenido = comprobantes.Sum(P => P.TotalImporteIVARetenido);
                        decimal isrRetenido = comprobantes.Sum(P => P.TotalImporteISRRetenido);
                        decimal cuotasImss = comprobantes.Sum(P => P.CuotasImss);
                        decimal derechoAlumbrado = comprobantes.Sum(P => P.DerechoAlumbrado);

                        // Added amounts minus withheld amounts. For example, IEPS 50 plus TUA 20
                        // minus IVA retenido 10 gives 60.
                        decimal totalCalculado = ieps + iepsGasolina + tasaCero + tua + impuestoLocal + cuotasImss + derechoAlumbrado -
                                                 ivaRetenido - isrRetenido;

                        // Each nonzero amount adds a label to conceptoMostrar and its value to
                        // otrosImpuestosMostrar in the same step. This keeps line N of the label
                        // box level with line N of the value box.
                        if (tasaCero > 0)
                        {
                            conceptoMostrar += "Subtotal Tasa 0/Exento:\n\t";
                            otrosImpuestosMostrar += (tasaCero).ToString("#,##0.00") + "\n";
                        }

                        if (cuotasImss > 0)
                        {
                            conceptoMostrar += "Cuotas IMSS:\n\t";
                            otrosImpuestosMostrar += (cuotasImss).ToString("#,##0.00") + "\n";
                        }

                        if (tua > 0)
                        {
                            conceptoMostrar += "TUA:\n\t";
                            otrosImpuestosMostrar += (tua).ToString("#,##0.00") + "\n";
                        }

                        if (iepsGasolina > 0)
                        {
                            conceptoMostrar += "IEPS Gasolina:\n\t";
                            otrosImpuestosMostrar += (iepsGasolina).ToString("#,##0.00") + "\n";
                        }

                        if (ieps > 0)
                        {
                            conceptoMostrar += "IEPS Desglosado:\n\t";
                            otrosImpuestosMostrar += (ieps).ToString("#,##0.00") + "\n";
                        }

                        // Withheld amounts are printed with a leading minus, which matches how
                        // they are subtracted in totalCalculado.
                        if (isrRetenido > 0)
                        {
                            conceptoMostrar += "ISR Retenido: \n\t";
                            otrosImpuestosMostrar += "-" + (isrRetenido).ToString("#,##0.00") + "\n";
                        }

                        if (ivaRetenido > 0)
                        {
                            conceptoMostrar += "IVA Retenido: \n\t";
                            otrosImpuestosMostrar += "-" + (ivaRetenido).ToString("#,##0.00") + "\n";
                        }

                        if (impuestoLocal > 0)
                        {
                            conceptoMostrar += "Impuesto Local Trasladado:\n\t";
                            otrosImpuestosMostrar += (impuestoLocal).ToString("#,##0.00") + "\n";
                        }

                        if (derechoAlumbrado > 0)
                        {
                            conceptoMostrar += "Derecho Alumbrado Público:\n\t";
                            otrosImpuestosMostrar += (derechoAlumbrado).ToString("#,##0.00") + "\n";
                        }

                        // The other-taxes total already on the footer is compared with the
                        // computed sum rounded to two places. For example, 100.00 shown against
                        // 95.50 computed adds a "Desconocido" line of 4.50.
                        decimal otherDiferency = decimal.Parse(textBox27.Text.Replace(",", ""));
                        if (Math.Round(totalCalculado, 2) != otherDiferency)
                        {
                            conceptoMostrar += "Desconocido:\n\t";
                            otrosImpuestosMostrar += (otherDiferency - totalCalculado).ToString("#,##0.00") + "\n";
                        }
                    }
                    else
                    {
                        // For payroll only the employment subsidy is listed, on a single line with
                        // a space after it. The != 0 test also lets negative sums through.
                        decimal subsidioEmpleado = comprobantes.Sum(P => P.SubsidioEmpleo);
                        if (subsidioEmpleado != 0)
                        {
                            conceptoMostrar += "Subsidio empleado: ";
                            otrosImpuestosMostrar += (subsidioEmpleado).ToString("#,##0.00") + " ";
                        }
                    }

                    // A non-empty value string means at least one line was added. Substring then
                    // drops the final "\n" or " " separator.
                    if (!string.IsNullOrEmpty(otrosImpuestosMostrar))
                    {
                        txtTotalesOtrosEmpresa.Visible = true;
                        otrosImpuestosMostrar = otrosImpuestosMostrar.Substring(0, otrosImpuestosMostrar.Length - 1);
                        txtempresaotrosetiqueta.Text = conceptoMostrar;
                        // The same label text is copied to textBox62 and textBox63 too.
                        textBox62.Text = textBox63.Text = conceptoMostrar;
                        txtempresaotrosetiqueta.Visible = true;
                        txtTotalesOtrosEmpresa.Text = otrosImpuestosMostrar;

                        // The group row moves down to 0.310 and the footer grows by 0.167 to make
                        // room for the breakdown lines.
                        txtAgrupadorEmpresa.Location = new PointF(txtAgrupadorEmpresa.Location.X, 0.310f);
                        txtPorcReponerEmpresa.Location = new PointF(txtPorcReponerEmpresa.Location.X, 0.310f);
                        txte1.Location = new PointF(txte1.Location.X, 0.310f);
                        txte2.Location = new PointF(txte2.Location.X, 0.310f);
                        txte3.Location = new PointF(txte3.Location.X, 0.310f);
                        txte4.Location = new PointF(txte4.Location.X, 0.310f);

                        groupFooterEmpresa.Height = 0.594f + 0.167f;
                    }
                    else
                    {
                        // With nothing to list, the breakdown boxes are cleared and hidden. The
                        // row goes back to 0.160 and the footer to its base height of 0.594.
                        txtTotalesOtrosEmpresa.Text = "";
                        txtTotalesOtrosEmpresa.Visible = false;
                        txtempresaotrosetiqueta.Visible = false;
                        txtempresaotrosetiqueta.Text = "";

                        txtAgrupadorEmpresa.Location = new PointF(txtAgrupadorEmpresa.Location.X, 0.160f);
                        txtPorcReponerEmpresa.Location = new PointF(txtPorcReponerEmpresa.Location.X, 0.160f);
                        txte1.Location = new PointF(txte1.Location.X, 0.160f);
                        txte2.Location = new PointF(txte2.Location.X, 0.160f);
                        txte3.Location = new PointF(txte3.Location.X, 0.160f);
                        txte4.Location = new PointF(txte4.Location.X, 0.160f);

                        groupFooterEmpresa.Height = 0.594f;
                    }
                }
            }
            // This runs whether or not the footer is visible, so the values box is always as tall
            // as the label box.
            txtTotalesOtrosEmpresa.Height = txtempresaotrosetiqueta.Height;
        }

        /// <summary>
        /// Runs once when the report starts. It turns the data source into one AcumuladoUsuarioXml
        /// per run of equal NombreUsuarioReposicion values and hands that list to the subreport.
        /// </summary>
        private void rptAsignacionXMLSPagar_ReportStart(object sender, EventArgs e)
        {
            IList<Comprobante> comprobantes = (IList<Comprobante>)DataSource;
            IList<AcumuladoUsuarioXml> usuariosAcumulados = new List<AcumuladoUsuarioXml>();
            // Sorting puts records for the same user next to each other. The loop below depends on
            // this, because it only compares each record with the one before it.
            comprobantes = comprobantes.OrderBy(P => P.NombreUsuarioReposicion).Cast<Comprobante>().ToList();
            string nombreUsuario = "";
            foreach (var comprobante in comprobantes)
            {
                // A change of name starts a new entry filled from the current record. Otherwise
                // the record's amounts are added to the last entry.
                if (nombreUsuario != comprobante.NombreUsuarioReposicion)
                {
                    // Iva includes IvaTerceros. Otros takes TotalISRRetenido for payroll records
                    // and TotalOtrosImpuestos for all others.
                    usuariosAcumulados.Add(new AcumuladoUsuarioXml()
                        {
                            NombreUsuario = comprobante.NombreUsuarioReposicion,
                            Subtotal = comprobante.SubTotalQueGravaIVA,
                            Iva = comprobante.TotalImporteIva + comprobante.IvaTerceros,
                            Otros = (comprobante.EsNomina ? comprobante.TotalISRRetenido : comprobante.TotalOtrosImpuestos),
                            Total = comprobante.Total,
                            SubtotalReponer = comprobante.SubtotalReponer,
                            IvaReponer = comprobante.IvaReponer,
                            OtrosReponer = comprobante.TotalOtrosImpuestosReponer,
                            TotalReponer = comprobante.TotalReponer
                        });
                }
                else
                {
                    // For example, two records for one user with totals 100 and 50 end up as a
                    // single entry with Total 150. The Reponer fields add up the same way.
                    usuariosAcumulados[usuariosAcumulados.Count - 1].Subtotal += comprobante.SubTotalQueGravaIVA;
                    usuariosAcumulados[usuariosAcumulados.Count - 1].Iva += comprobante.TotalImporteIva + comprobante.IvaTerceros;
                    usuariosAcumulados[usuariosAcumulados.Count - 1].Otros += (comprobante.EsNomina ? comprobante.TotalISRRetenido : comprobante.TotalOtrosImpuestos);
                    usuariosAcumulados[usuariosAcumulados.Count - 1].Total += comprobante.Total;

                    usuariosAcumulados[usuariosAcumulados.Count - 1].SubtotalReponer += comprobante.SubtotalReponer;
                    usuariosAcumulados[usuariosAcumulados.Count - 1].IvaReponer += comprobante.IvaReponer;
                    usuariosAcumulados[usuariosAcumulados.Count - 1].OtrosReponer += comprobante.TotalOtrosImpuestosReponer;
                    usuariosAcumulados[usuariosAcumulados.Count - 1].TotalReponer += comprobante.TotalReponer;
                }

                nombreUsuario = comprobante.NombreUsuarioReposicion;
            }

            // The subreport is built with _conReposicion, gets the per-user list as its data
            // source, and is placed in the subRptAcumulados control.
            subRptAcumuladosUsuariosXmls nuevo = new subRptAcumuladosUsuariosXmls(this._conReposicion);
            nuevo.DataSource = usuariosAcumulados;
            subRptAcumulados.Report = nuevo;
        }
    }
}
