/*
 * Sizes the report's group footers and fills in their reliability percentages as each section is
 * formatted. Each footer's Format handler compares its amount total with that of a neighbouring
 * level and collapses or shrinks the footer when they match. It then computes two percentages from
 * the footer's own summary text boxes. Count reliability is confirmed records divided by total
 * records, times 100. Amount reliability is 100 minus the absolute differences as a percentage of
 * the physical-count amount. ReportStart decides from `_ordenamiento` whether the category group
 * appears at all.
 */
using System;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptMovimientosInventarioFisico.
    /// </summary>
    public partial class rptMovimientosInventarioFisico : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterFolio_Format(object sender, EventArgs e)
        {
            // The page break applies only when the footer is visible and parameter 5 parses as
            // true. `Boolean.Parse` throws unless the value's text is "True" or "False", in any
            // case. `NewPage` is not reset to another value in this handler.
            if (this.groupFooterFolio.Visible && Boolean.Parse(this.parametros.GetValue(5).ToString()))
                this.groupFooterFolio.NewPage = DataDynamics.ActiveReports.NewPage.After;

            // Matching folio and detail totals for amount, stock and count shrink the footer to
            // 0.3. The applied labels then move to Y 0.05, and the observations box moves up 0.2
            // from its current Y.
            if (this.txtImporteFolio.Text == this.txtImporte.Text && this.txtExistencia.Text == this.txtExistenciaFolio.Text && this.txtConteo.Text == this.txtConteoFolio.Text)
            {
                this.groupFooterFolio.Height = 0.3f;
                this.txtAplicado.Location = new System.Drawing.PointF(this.txtAplicado.Location.X, 0.05f);
                this.txtFechaHoraAplicado.Location = new System.Drawing.PointF(this.txtFechaHoraAplicado.Location.X, 0.05f);
                this.txtObservaciones.Location = new System.Drawing.PointF(this.txtObservaciones.Location.X, this.txtObservaciones.Location.Y - 0.2f);
            }
            else
            {
                // This branch restores only the full height; the text box positions moved above
                // are left as they are.
                this.groupFooterFolio.Height = 0.714f;
            }
            // "0.00", without a percent sign, stays shown whenever either count is empty, "0" or
            // parses to zero.
            this.txtPorcentajeConfiabilidad.Text = "0.00";
            if (footerRegistrosFolio.Text != "0" && footerRegistrosFolio.Text != "")
            {
                if (txtConfiabilidadFolio.Text != "0" && txtConfiabilidadFolio.Text != "")
                {
                    var totalRegistros = int.Parse(footerRegistrosFolio.Text);
                    var registrosConfiroados = int.Parse(txtConfiabilidadFolio.Text);
                    if (registrosConfiroados != 0 && totalRegistros != 0)
                    {
                        // The decimal casts keep the division from being integer division, which
                        // would give 0 for any partial ratio. For example, 45 confirmed of 50
                        // gives 90, shown as "90.00%".
                        var confiabilidad = ((decimal)registrosConfiroados / (decimal)totalRegistros) * 100;
                        this.txtPorcentajeConfiabilidad.Text = confiabilidad.ToString("##,##0.00") + "%";
                    }
                }
            }
            this.txtPorcentajeConfiabilidadImporte.Text = "0.00";
            if (txtImporteFolioConteoFisico.Text != "0" && txtImporteFolioConteoFisico.Text != "")
            {
                if (txtImporteAbsDiferencias.Text != "0" && txtImporteAbsDiferencias.Text != "")
                {
                    // Commas are stripped so that `decimal.Parse` accepts formatted totals such as
                    // "1,250.00".
                    var folio = txtImporteFolioConteoFisico.Text.Replace(",", "");
                    var varAbs = txtImporteAbsDiferencias.Text.Replace(",", "");
                    var importeFolio = decimal.Parse(folio);
                    var importeVarAbs = decimal.Parse(varAbs);
                    if (importeVarAbs != 0 && importeFolio != 0)
                    {
                        // For example, a counted amount of 2,000 with absolute differences of 150
                        // gives 100 - 7.5 = 92.5, shown as "92.50%". With zero differences the
                        // guard above skips this line, and the text stays "0.00".
                        var confiabilidad = (100) - ((importeVarAbs / (decimal)importeFolio) * 100);
                        this.txtPorcentajeConfiabilidadImporte.Text = confiabilidad.ToString("##,##0.00") + "%";
                    }
                }
            }
        }

        private void groupFooterCuentaAlmacen_Format(object sender, EventArgs e)
        {
            // The account footer is hidden entirely (height 0) when its amount equals the folio's
            // amount.
            if (this.txtImporteCuenta.Text == this.txtImporteFolio.Text)
            {
                groupFooterCuentaAlmacen.Height = 0;
            }
            else
            {
                groupFooterCuentaAlmacen.Height = 0.714f;
            }
            // The flag is cleared every time this footer is formatted, whichever height was
            // chosen.
            this._minFooterCuenta = false;
            // The same two calculations as the folio footer, read from the account-level summary
            // text boxes.
            this.txtPorcentajeConfiabilidadCuenta.Text = "0.00";
            if (footerRegistrosCuenta.Text != "0" && footerRegistrosCuenta.Text != "")
            {
                if (txtConfiabilidadCuenta.Text != "0" && txtConfiabilidadCuenta.Text != "")
                {
                    var totalRegistros = int.Parse(footerRegistrosCuenta.Text);
                    var registrosConfiroados = int.Parse(txtConfiabilidadCuenta.Text);
                    if (registrosConfiroados != 0 && totalRegistros != 0)
                    {
                        var confiabilidad = ((decimal)registrosConfiroados / (decimal)totalRegistros) * 100;
                        this.txtPorcentajeConfiabilidadCuenta.Text = confiabilidad.ToString("##,##0.00") + "%";
                    }
                }
            }
            this.txtPorcentajeConfiabilidadImporteCuenta.Text = "0.00";
            if (this.txtImporteCuentaConteoFisico.Text != "0" && txtImporteCuentaConteoFisico.Text != "")
            {
                if (this.txtImporteAbsDiferenciasCuenta.Text != "0" && txtImporteAbsDiferenciasCuenta.Text != "")
                {
                    var PorCuenta = this.txtImporteCuentaConteoFisico.Text.Replace(",", "");
                    var varAbs = this.txtImporteAbsDiferenciasCuenta.Text.Replace(",", "");
                    var importeCuenta = decimal.Parse(PorCuenta);
                    var importeVarAbs = decimal.Parse(varAbs);
                    if (importeVarAbs != 0 && importeCuenta != 0)
                    {
                        // For example, 10,000 counted with 500 in absolute differences gives 95,
                        // shown as "95.00%".
                        var confiabilidad = (100) - ((importeVarAbs / (decimal)importeCuenta) * 100);
                        this.txtPorcentajeConfiabilidadImporteCuenta.Text = confiabilidad.ToString("##,##0.00") + "%";
                    }
                }
            }

        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            // The branch footer is hidden when the account amount equals the branch amount. The
            // comparison is with the account level, not the folio level.
            if (this.txtImporteCuenta.Text == this.txtImporteSucursal.Text)
            {
                groupFooterSucursal.Height = 0;
            }
            else
            {
                groupFooterSucursal.Height = 0.714f;
            }
            // The same count and amount reliability calculations, applied to the branch-level
            // summary boxes.
            this.txtPorcentajeConfiabilidadSucursal.Text = "0.00";
            if (footerRegistrosSucursal.Text != "0" && footerRegistrosSucursal.Text != "")
            {
                if (txtConfiabilidadSucursal.Text != "0" && txtConfiabilidadSucursal.Text != "")
                {
                    var totalRegistros = int.Parse(footerRegistrosSucursal.Text);
                    var registrosConfiroados = int.Parse(txtConfiabilidadSucursal.Text);
                    if (registrosConfiroados != 0 && totalRegistros != 0)
                    {
                        var confiabilidad = ((decimal)registrosConfiroados / (decimal)totalRegistros) * 100;
                        this.txtPorcentajeConfiabilidadSucursal.Text = confiabilidad.ToString("##,##0.00") + "%";
                    }
                }
            }
            this.txtPorcentajeConfiabilidadImporteSucursal.Text = "0.00";
            if (txtImporteSucursalConteoFisico.Text != "0" && txtImporteSucursalConteoFisico.Text != "")
            {
                if (txtImporteAbsDiferenciasSucursal.Text != "0" && txtImporteAbsDiferenciasSucursal.Text != "")
                {
                    var sucursal = txtImporteSucursalConteoFisico.Text.Replace(",", "");
                    var varAbs = txtImporteAbsDiferenciasSucursal.Text.Replace(",", "");
                    var importeSucursal = decimal.Parse(sucursal);
                    var importeVarAbs = decimal.Parse(varAbs);
                    if (importeVarAbs != 0 && importeSucursal != 0)
                    {
                        var confiabilidad = (100) - ((importeVarAbs / (decimal)importeSucursal) * 100);
                        this.txtPorcentajeConfiabilidadImporteSucursal.Text = confiabilidad.ToString("##,##0.00") + "%";
                    }
                }
            }

        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            // The company footer collapses when its amount equals the branch amount; otherwise it
            // gets a short 0.198 height. Unlike the other footers, it computes no percentages.
            if (this.txtImporteEmpresa.Text == this.txtImporteSucursal.Text)
            {
                this.groupFooterEmpresa.Height = 0;
            }
            else
            {
                this.groupFooterEmpresa.Height = 0.198f;
            }
            // The flag is cleared on each format of the company footer, as the account footer does
            // with its own flag.
            this._minFooterEmpresa = false;
        }

        private void detail_Format(object sender, EventArgs e)
        {
        }

        private void groupHeader1_Format(object sender, EventArgs e)
        {
        }

        private void rptMovimientosInventarioFisico_ReportStart(object sender, EventArgs e)
        {
            // The category header and footer are shown only when the sort expression is exactly
            // this string. Any other value, including null, hides both of them.
            if (_ordenamiento == "mi.Folio,ca.Clave,aso.Clave")
            {
                this.groupFooterCategoria.Visible = true;
                this.groupHeaderCategoria.Visible = true;
            }
            else
            {
                this.groupFooterCategoria.Visible = false;
                this.groupHeaderCategoria.Visible = false;
            }
        }


        /// <summary>
        /// This adds no cleanup of its own and passes the disposing flag straight to the base
        /// report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
    }
}
