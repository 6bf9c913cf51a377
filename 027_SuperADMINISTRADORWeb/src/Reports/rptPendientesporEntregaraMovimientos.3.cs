/*
 * Decides, as each group footer of this ActiveReports report is about to print, whether to show or
 * hide it, and fills in derived percentage and remaining-quantity figures on the footers that stay
 * visible. Most footer handlers compare their ordered-quantity total, as formatted text, with the
 * matching total of a lower level, and hide the footer when the two strings match. The outer
 * levels pick which lower level to compare against by reading the Visible flag that the lower
 * footer's handler has already set, so they depend on inner group footers printing before outer
 * ones. The handlers share the string field OcultarTotalesCuentaSucursalEmpresa as a scratch flag
 * and record their outcome in the ImprimioFooter* string fields. DataInitialize switches off the
 * Linea, SubLinea and CuentaInventario grouping before any data is read.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptPendientesporEntregaraMovimientos : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Hides the Categoria footer when the remaining quantity text equals the remission
        /// quantity text; otherwise shows it and derives the margin percentage from the footer's
        /// own profit and sales totals.
        /// </summary>
        private void groupFooterCategoria_BeforePrint(object sender, System.EventArgs e)
        {
            // The shared flag is reset first because another handler may have left it at "true".
            // It only ever holds "true" or "false", so the bool.Parse below cannot throw.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // This is a plain string comparison of the displayed text, so "10.00" and "10.0" count
            // as different even though the numbers are equal.
            if(txtCantidadPedidaRestante.Text == txtCantidadPedidaRemision.Text && txtCantidadPedidaRestante.Text == txtCantidadPedidaRemision.Text){
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                groupFooterCategoria.Visible = false;
                txtClaveCategoriaF.Visible = false;
                txtRegistrosCategoria.Visible = false;
                txtCountCategoria.Visible = false;
                txtCantidadPedidaCA.Visible = false;
                txtCostoVentaCA.Visible = false;
                txtImporteCostoCA.Visible = false;
                txtPrecioVentaCA.Visible = false;
                txtImporteVentaCA.Visible = false;
                txtutilidadoPerdidaCA.Visible = false;
                txtPorcentajeCA.Visible = false;
                ImprimioFooterCategoria = "false";
            }
            else{
                groupFooterCategoria.Visible = true;
                txtClaveCategoriaF.Visible = true;
                txtRegistrosCategoria.Visible = true;
                txtCountCategoria.Visible = true;
                txtCantidadPedidaCA.Visible = true;
                txtCostoVentaCA.Visible = true;
                txtImporteCostoCA.Visible = true;
                txtPrecioVentaCA.Visible = true;
                txtImporteVentaCA.Visible = true;
                txtutilidadoPerdidaCA.Visible = true;
                txtPorcentajeCA.Visible = true;

                // Skipping "0.00" and empty text avoids a divide-by-zero. A sales total that is
                // zero but formatted some other way would still reach the division.
                if (txtImporteVentaCA.Text != "0.00" && txtImporteVentaCA.Text != "")
                {
                    // Percentage is profit divided by sales, times 100, rounded to two places. For
                    // example, a profit of 25.00 on sales of 200.00 gives 0.125 × 100 = 12.5,
                    // shown as "12.50". A loss gives a negative result such as "-12.50".
                    // decimal.Parse accepts the thousands separators in values like "1,250.00".
                    txtPorcentajeCA.Text = Math.Round(((decimal.Parse(txtutilidadoPerdidaCA.Text) / decimal.Parse(txtImporteVentaCA.Text)) * 100), 2).ToString("##0.00");
                }
                else
                {
                    txtPorcentajeCA.Text = "0.00";
                }
                
                ImprimioFooterCategoria = "true";
            }
            
        }

        /// <summary>
        /// Works like the Categoria handler, but hides the SubLinea footer when its quantity total
        /// reads the same as the remaining-quantity text.
        /// </summary>
        private void groupFooterSubLinea_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if(txtCantidadPedidaSL.Text == txtCantidadPedidaRestante.Text && txtCantidadPedidaSL.Text == txtCantidadPedidaRestante.Text){
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                groupFooterSubLinea.Visible = false;
                txtClaveSubLineaF.Visible = false;
                txtRegistrosSubLinea.Visible = false;
                txtCountSubLinea.Visible = false;
                txtCantidadPedidaSL.Visible = false;
                txtCantidadPedidaSL.Visible = false;
                txtCostoVentaSL.Visible = false;
                txtImporteCostoSL.Visible = false;
                txtPrecioVentaSL.Visible = false;
                txtImporteVentaSL.Visible = false;
                txtutilidadoPerdidaSL.Visible = false;
                txtPorcentajeSL.Visible = false;
                ImprimioFooterSubLinea = "false";
            }
            else{
                groupFooterSubLinea.Visible = true;
                txtClaveSubLineaF.Visible = true;
                txtRegistrosSubLinea.Visible = true;
                txtCountSubLinea.Visible = true;
                txtCantidadPedidaSL.Visible = true;
                txtCantidadPedidaSL.Visible = true;
                txtCostoVentaSL.Visible = true;
                txtImporteCostoSL.Visible = true;
                txtPrecioVentaSL.Visible = true;
                txtImporteVentaSL.Visible = true;
                txtutilidadoPerdidaSL.Visible = true;
                txtPorcentajeSL.Visible = true;

                if (txtImporteVentaSL.Text != "0.00" && txtImporteVentaSL.Text != "")
                {
                    // Same profit-over-sales percentage as the other levels, computed from this
                    // footer's own SL totals.
                    txtPorcentajeSL.Text = Math.Round(((decimal.Parse(txtutilidadoPerdidaSL.Text) / decimal.Parse(txtImporteVentaSL.Text)) * 100), 2).ToString("##0.00");
                }
                else
                {
                    txtPorcentajeSL.Text = "0.00";
                }

                ImprimioFooterSubLinea = "true";
            }
            
        }

        /// <summary>
        /// Hides the Linea footer when its quantity total would only repeat the next lower level
        /// that actually prints.
        /// </summary>
        private void groupFooterLinea_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // groupFooterSubLinea.Visible holds whatever the SubLinea handler decided for the
            // group that just closed, so this check relies on that handler running first.
            if (groupFooterSubLinea.Visible == true)
            {
                if (txtCantidadPedidaL.Text == txtCantidadPedidaSL.Text && txtCantidadPedidaL.Text == txtCantidadPedidaSL.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                // When SubLinea is hidden, the comparison skips down to the remission quantity,
                // the lowest level checked here.
                if (txtCantidadPedidaL.Text == txtCantidadPedidaRemision.Text && txtCantidadPedidaL.Text == txtCantidadPedidaRemision.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            
            
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                groupFooterLinea.Visible = false;
                txtClaveLineaF.Visible = false;
                txtRegistrosLinea.Visible = false;
                txtCountLinea.Visible = false;
                txtCantidadPedidaL.Visible = false;
                txtCantidadPedidaL.Visible = false;
                txtCostoVentaL.Visible = false;
                txtImporteCostoL.Visible = false;
                txtPrecioVentaL.Visible = false;
                txtImporteVentaL.Visible = false;
                txtutilidadoPerdidaL.Visible = false;
                txtPorcentajeL.Visible = false;
                ImprimioFooterSubLinea = "false";
            }
            else
            {
                groupFooterLinea.Visible = true;
                txtClaveLineaF.Visible = true;
                txtRegistrosLinea.Visible = true;
                txtCountLinea.Visible = true;
                txtCantidadPedidaL.Visible = true;
                txtCantidadPedidaL.Visible = true;
                txtCostoVentaL.Visible = true;
                txtImporteCostoL.Visible = true;
                txtPrecioVentaL.Visible = true;
                txtImporteVentaL.Visible = true;
                txtutilidadoPerdidaL.Visible = true;
                txtPorcentajeL.Visible = true;

                if (txtImporteVentaL.Text != "0.00" && txtImporteVentaL.Text != "")
                {
                    // Same profit-over-sales percentage as the Categoria footer, applied to the
                    // Linea totals.
                    txtPorcentajeL.Text = Math.Round(((decimal.Parse(txtutilidadoPerdidaL.Text) / decimal.Parse(txtImporteVentaL.Text)) * 100), 2).ToString("##0.00");
                }
                else
                {
                    txtPorcentajeL.Text = "0.00";
                }
                
                ImprimioFooterLinea = "true";
            }
            
        }

        /// <summary>
        /// Decides the CuentaInventario footer by comparing it with SubLinea if that footer is
        /// showing, and with Linea otherwise.
        /// </summary>
        private void groupFooterCuentaInventario_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // As in the Linea handler, this reads the visibility that an inner footer's handler
            // has already set.
            if (groupFooterSubLinea.Visible == true)
            {
                if (txtCantidadPedidaC.Text == txtCantidadPedidaSL.Text && txtCantidadPedidaC.Text == txtCantidadPedidaSL.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtCantidadPedidaC.Text == txtCantidadPedidaL.Text && txtCantidadPedidaC.Text == txtCantidadPedidaL.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            
            
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                groupFooterCuentaInventario.Visible = false;
                txtClaveCuentaF.Visible = false;
                txtRegistrosCuenta.Visible = false;
                txtCountCuenta.Visible = false;
                txtCantidadPedidaC.Visible = false;
                txtCantidadPedidaC.Visible = false;
                txtCostoVentaC.Visible = false;
                txtImporteCostoC.Visible = false;
                txtPrecioVentaC.Visible = false;
                txtImporteVentaC.Visible = false;
                txtutilidadoPerdidaC.Visible = false;
                txtPorcentajeC.Visible = false;
                ImprimioFooterSubLinea = "false";
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtClaveCuentaF.Visible = true;
                txtRegistrosCuenta.Visible = true;
                txtCountCuenta.Visible = true;
                txtCantidadPedidaC.Visible = true;
                txtCantidadPedidaC.Visible = true;
                txtCostoVentaC.Visible = true;
                txtImporteCostoC.Visible = true;
                txtPrecioVentaC.Visible = true;
                txtImporteVentaC.Visible = true;
                txtutilidadoPerdidaC.Visible = true;
                txtPorcentajeC.Visible = true;

                if (txtImporteVentaC.Text != "0.00" && txtImporteVentaC.Text != "")
                {
                    // For example, a profit of -30.00 on sales of 150.00 gives -20, shown as
                    // "-20.00".
                    txtPorcentajeC.Text = Math.Round(((decimal.Parse(txtutilidadoPerdidaC.Text) / decimal.Parse(txtImporteVentaC.Text)) * 100), 2).ToString("##0.00");
                }
                else
                {
                    txtPorcentajeC.Text = "0.00";
                }
                
                ImprimioFooterCuenta = "true";
            }
            
        }

        

        /// <summary>
        /// Decides the Sucursal footer by comparing it with CuentaInventario if that footer is
        /// visible, and with Linea otherwise.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // If CuentaInventario was hidden because it matched a lower level, its text is skipped
            // here and Linea's is used instead.
            if (groupFooterCuentaInventario.Visible == true)
            {
                if (txtCantidadPedidaS.Text == txtCantidadPedidaC.Text && txtCantidadPedidaS.Text == txtCantidadPedidaC.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtCantidadPedidaS.Text == txtCantidadPedidaL.Text && txtCantidadPedidaS.Text == txtCantidadPedidaL.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            
            
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                groupFooterSucursal.Visible = false;
                txtClaveSucursalF.Visible = false;
                txtRegistrosSucursal.Visible = false;
                txtCountSucursal.Visible = false;
                txtCantidadPedidaS.Visible = false;
                txtCantidadPedidaS.Visible = false;
                txtCostoVentaS.Visible = false;
                txtImporteCostoS.Visible = false;
                txtPrecioVentaS.Visible = false;
                txtImporteVentaS.Visible = false;
                txtutilidadoPerdidaS.Visible = false;
                txtPorcentajeS.Visible = false;
                ImprimioFooterSubLinea = "false";
            }
            else
            {
                groupFooterSucursal.Visible = true;
                txtClaveSucursalF.Visible = true;
                txtRegistrosSucursal.Visible = true;
                txtCountSucursal.Visible = true;
                txtCantidadPedidaS.Visible = true;
                txtCantidadPedidaS.Visible = true;
                txtCostoVentaS.Visible = true;
                txtImporteCostoS.Visible = true;
                txtPrecioVentaS.Visible = true;
                txtImporteVentaS.Visible = true;
                txtutilidadoPerdidaS.Visible = true;
                txtPorcentajeS.Visible = true;

                if (txtImporteVentaS.Text != "0.00" && txtImporteVentaS.Text != "")
                {
                    // Same percentage formula as the other footers. Format "##0.00" has no
                    // thousands separator, so values of 1000 or more print without a comma.
                    txtPorcentajeS.Text = Math.Round(((decimal.Parse(txtutilidadoPerdidaS.Text) / decimal.Parse(txtImporteVentaS.Text)) * 100), 2).ToString("##0.00");
                }
                else
                {
                    txtPorcentajeS.Text = "0.00";
                }
                ImprimioFooterSucursal = "true";
            }
            
        }

        /// <summary>
        /// Top-level footer. It is hidden when the company quantity total reads the same as
        /// Sucursal's if that footer is visible, or as CuentaInventario's if it is not.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            
            // Relies on the Sucursal handler having run for the last branch before the company
            // footer prints.
            if (groupFooterSucursal.Visible == true)
            {
                if (txtCantidadPedidaE.Text == txtCantidadPedidaS.Text && txtCantidadPedidaE.Text == txtCantidadPedidaS.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtCantidadPedidaE.Text == txtCantidadPedidaC.Text && txtCantidadPedidaE.Text == txtCantidadPedidaC.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                groupFooterEmpresa.Visible = false;
                txtClaveEmpresaF.Visible = false;
                txtRegistrosEmpresa.Visible = false;
                txtCountEmpresa.Visible = false;                
                txtCantidadPedidaE.Visible = false;
                txtCantidadPedidaE.Visible = false;
                txtCostoVentaE.Visible = false;
                txtImporteCostoE.Visible = false;
                txtPrecioVentaE.Visible = false;
                txtImporteVentaE.Visible = false;
                txtutilidadoPerdidaE.Visible = false;
                txtPorcentajeE.Visible = false;
                ImprimioFooterEmpresa = "false";
            }
            else
            {
                groupFooterEmpresa.Visible = true;                
                txtClaveEmpresaF.Visible = true;
                txtRegistrosEmpresa.Visible = true;
                txtCountEmpresa.Visible = true;                
                txtCantidadPedidaE.Visible = true;
                txtCantidadPedidaE.Visible = true;
                txtCostoVentaE.Visible = true;
                txtImporteCostoE.Visible = true;
                txtPrecioVentaE.Visible = true;
                txtImporteVentaE.Visible = true;
                txtutilidadoPerdidaE.Visible = true;
                txtPorcentajeE.Visible = true;

                if (txtImporteVentaE.Text != "0.00" && txtImporteVentaE.Text != "")
                {
                    txtPorcentajeE.Text = Math.Round(((decimal.Parse(txtutilidadoPerdidaE.Text) / decimal.Parse(txtImporteVentaE.Text)) * 100), 2).ToString("##0.00");
                }
                else
                {
                    txtPorcentajeE.Text = "0.00";
                }

                ImprimioFooterEmpresa = "true";
            }
            
        }
        /// <summary>
        /// Runs before the data is read. It hides the company header and turns off three grouping
        /// levels by hiding their sections.
        /// </summary>
        private void rptPendientesporEntregaraMovimientos_DataInitialize(object sender, System.EventArgs e)
        {
            groupHeaderEmpresa.Visible = false;
            // Clearing DataField leaves this group header with no field to group on. The same is
            // done for SubLinea and CuentaInventario just below.
            groupHeaderLinea.DataField = "";
            groupHeaderLinea.Visible = false;
            groupFooterLinea.Visible = false;
            groupHeaderSubLinea.DataField = "";
            groupHeaderSubLinea.Visible = false;
            groupFooterSubLinea.Visible = false;
            groupHeaderCuentaInventario.DataField = "";
            groupHeaderCuentaInventario.Visible = false;
            groupFooterCuentaInventario.Visible = false;
        }

        

        /// <summary>
        /// Per invoice-article footer. It is hidden when both the remaining quantity and the
        /// remaining sales amount read the same as the remission figures. Otherwise it recomputes
        /// the remaining quantity and the cost, sales, profit and percentage that follow from it.
        /// </summary>
        private void groupfooterFolioFacturaArticulo_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // Unlike the other handlers, two different pairs are compared here: quantity and sales
            // amount.
            if (txtCantidadPedidaRestante.Text == txtCantidadPedidaRemision.Text && txtImporteVentaRestante.Text == txtImporteVentaRemision.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                groupfooterFolioFacturaArticulo.Visible = false;
                txtClaveArticuloRestante.Visible = false;
                txtLblRestante.Visible = false;
                txtCantidadPedidaRestante.Visible = false;
                txtCostoVentaRestante.Visible = false;
                txtImporteCostoRestante.Visible = false;
                txtPrecioVentaRestante.Visible = false;
                txtImporteVentaRestante.Visible = false;
                txtutilidadoPerdidaRestante.Visible = false;
                txtPorcentajeRestante.Visible = false;
                txtCountFacturaArticulo.Visible = false;
                line1.Visible = false;
                line4.Visible = false;
                line6.Visible = false;
                line7.Visible = false;
                line8.Visible = false;
                line9.Visible = false;
                line11.Visible = false;
            }
            else
            {
                groupfooterFolioFacturaArticulo.Visible = true;
                txtClaveArticuloRestante.Visible = true;
                txtLblRestante.Visible = true;
                txtCantidadPedidaRestante.Visible = true;
                txtCostoVentaRestante.Visible = true;
                txtImporteCostoRestante.Visible = true;
                txtPrecioVentaRestante.Visible = true;
                txtImporteVentaRestante.Visible = true;
                txtutilidadoPerdidaRestante.Visible = true;
                txtPorcentajeRestante.Visible = true;
                txtCountFacturaArticulo.Visible = true;
                line1.Visible = true;
                line4.Visible = true;
                line6.Visible = true;
                line7.Visible = true;
                line8.Visible = true;
                line9.Visible = true;
                line11.Visible = true;
                
                // This test looks at the remaining-quantity text before the subtraction below
                // replaces it.
                if (txtCantidadPedidaRestante.Text != "0.00" && txtCantidadPedidaRestante.Text != "")
                {
                    // The remaining quantity becomes the invoice quantity minus the value
                    // currently shown, rounded to two places. For example, an invoice of 10 with 4
                    // shown gives "6.00". The result can be negative, and a negative value passes
                    // the later "0.00" tests.
                    txtCantidadPedidaRestante.Text = Math.Round((decimal.Parse(txtCantidadPedidaFactura.Text) - decimal.Parse(txtCantidadPedidaRestante.Text)), 2).ToString("#,##0.00");
                }
                else
                {
                    txtPorcentajeRestante.Text = "0.00";
                }
                
                // The next steps must run in this order, because each one parses text written by
                // the step before it. Reordering them would read stale values.
                if (txtCantidadPedidaRestante.Text != "0.00" && txtCantidadPedidaRestante.Text != "")
                {
                    // Remaining cost is the remaining quantity times the invoice cost price. For
                    // example, 6 × 5.00 gives "30.00". The "#,##0.00" format adds thousands
                    // separators, which decimal.Parse accepts when the value is read back.
                    txtImporteCostoRestante.Text = Math.Round((decimal.Parse(txtCantidadPedidaRestante.Text) * decimal.Parse(txtCostoVentaFactura.Text)), 2).ToString("#,##0.00");
                }
                else
                {
                    txtImporteCostoRestante.Text = "0.00";
                }
                
                if (txtCantidadPedidaRestante.Text != "0.00" && txtCantidadPedidaRestante.Text != "")
                {
                    // Remaining sales is the remaining quantity times the invoice sale price. For
                    // example, 6 × 8.00 gives "48.00".
                    txtImporteVentaRestante.Text = Math.Round((decimal.Parse(txtCantidadPedidaRestante.Text) * decimal.Parse(txtPrecioVentaFactura.Text)), 2).ToString("#,##0.00");
                }
                else
                {
                    txtImporteVentaRestante.Text = "0.00";
                }

                if (txtCantidadPedidaRestante.Text != "0.00" && txtCantidadPedidaRestante.Text != "")
                {
                    // Profit is the sales just computed minus the cost. Continuing the example,
                    // 48.00 − 30.00 gives "18.00".
                    txtutilidadoPerdidaRestante.Text = Math.Round((decimal.Parse(txtImporteVentaRestante.Text) - decimal.Parse(txtImporteCostoRestante.Text)), 2).ToString("#,##0.00");
                }
                else
                {
                    txtutilidadoPerdidaRestante.Text = "0.00";
                }
                
                if (txtImporteVentaRestante.Text != "0.00" && txtImporteVentaRestante.Text != "")
                {
                    // Continuing the example, 18.00 / 48.00 × 100 gives 37.5, shown as "37.50". If
                    // sales came out as "0.00", the percentage is set to "0.00" instead of
                    // dividing by zero.
                    txtPorcentajeRestante.Text = Math.Round(((decimal.Parse(txtutilidadoPerdidaRestante.Text) / decimal.Parse(txtImporteVentaRestante.Text)) * 100), 2).ToString("##0.00");
                }
                else
                {
                    txtPorcentajeRestante.Text = "0.00";
                }
            }
        }

        private void groupfooterFolioFacturaArticulo_Format(object sender, System.EventArgs e)
        {

        }
    }
}
