/*
 * Event handlers for an ActiveReports cumulative costed-sales report that decide at print time
 * which group footers appear and fill in their margin percentages. Each subtotal footer hides
 * itself when its quantity text matches the quantity of another visible group, so a total already
 * shown is not printed twice. The percentage is profit over net sales, with gross amount as the
 * fallback divisor and "0.00" when both are zero. DataInitialize first turns groups off or on from
 * string flags read with bool.Parse. The detail and concept handlers then build running totals in
 * fields shared across rows and groups.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptAcumuladodeVentasCosteado.
	/// </summary>
	public partial class rptAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Picks one group to compare against: the line footer if visible, else the sub-line footer
        /// if visible, else the stock box txtExistencia. The compare is on raw text, so "10" and
        /// "10.00" count as different. The footer is hidden when the texts match or when
        /// noIncluirSubtotales is "true". bool.Parse throws a FormatException unless a flag is
        /// "true" or "false", ignoring case and surrounding spaces.
        /// </summary>
        private void groupFooterCategoria_AfterPrint(object sender, System.EventArgs e)
        {
            // Cleared on every call because this one field is shared by the category, account,
            // branch and company footers.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterLinea.Visible)
            {
                if (txtCategoriaCantidad.Text == txtLineaCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (groupFooterSubLinea.Visible)
                {
                    if (txtCategoriaCantidad.Text == txtSubLineaCantidad.Text)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                else
                {
                    if (txtCategoriaCantidad.Text == txtExistencia.Text)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }        
                }
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || bool.Parse(noIncluirSubtotales))
            {
                groupFooterCategoria.Visible = false;
                txtCategoriaCantidad.Visible = false;
                txtCategoriaImporte.Visible = false;
                txtCategoriaCosto.Visible = false;
                txtCategoriaPorcentaje.Visible = false;
                txtCategoriaUtilidad.Visible = false;
                txtTextoTotalCategoria.Visible = false;
                txtCountCategoria.Visible = false;
                txtRegistrosCategoria.Visible = false;
                txtTotalCategoria.Visible = false;
                ImprimioFooterCategoria = "false";
            }
            else
            {
                groupFooterCategoria.Visible = true;
                txtCategoriaCantidad.Visible = true;
                txtCategoriaImporte.Visible = true;
                txtCategoriaCosto.Visible = true;
                txtCategoriaPorcentaje.Visible = true;
                txtCategoriaUtilidad.Visible = true;
                txtTextoTotalCategoria.Visible = true;
                txtCountCategoria.Visible = true;
                txtRegistrosCategoria.Visible = true;
                txtTotalCategoria.Visible = true;
                // Only the exact text "0.00" counts as zero here. Example: profit 25 over net
                // sales 200 gives 0.125 × 100 = 12.500, which rounds to 12.50. Math.Round on a
                // decimal rounds halves to even, so 12.345 becomes 12.34.
                if (txtCategoriaImporteVentaNeta.Text != "0.00")
                {
                    txtCategoriaPorcentaje.Text = (System.Math.Round(decimal.Parse(txtCategoriaUtilidad.Text) / decimal.Parse(txtCategoriaImporteVentaNeta.Text) * new decimal(100), 2)).ToString();
                }
                else 
                {
                    if (txtCategoriaImporte.Text != "0.00")
                    {
                        txtCategoriaPorcentaje.Text = (System.Math.Round((decimal.Parse(txtCategoriaUtilidad.Text) / decimal.Parse(txtCategoriaImporte.Text)) * new decimal(100), 2)).ToString();
                    }
                    else
                    {
                        txtCategoriaPorcentaje.Text = "0.00";
                    }
                }
                // Records that the category footer printed, in a string flag like the others.
                ImprimioFooterCategoria = "true";
            }
        }

        /// <summary>
        /// Works like the category footer, but the sub-line quantity is used whenever the line
        /// footer is hidden, without checking whether the sub-line footer is visible. It also hides
        /// when noIncluirSubtotales is "true".
        /// </summary>
        private void groupFooterCuentaInventario_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterLinea.Visible)
            {
                if (txtCuentaCantidad.Text == txtLineaCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (txtCuentaCantidad.Text == txtSubLineaCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) || bool.Parse(noIncluirSubtotales))
            {
                groupFooterCuentaInventario.Visible = false;
                txtCuentaCantidad.Visible = false;
                txtCuentaImporte.Visible = false;
                txtCuentaCosto.Visible = false;
                txtCuentaPorcentaje.Visible = false;
                txtCuentaUtilidad.Visible = false;
                txtTextoTotalCuenta.Visible = false;
                txtCountCuenta.Visible = false;
                txtRegistrosCuenta.Visible = false;
                txtTotalCuenta.Visible = false;
                ImprimioFooterCuenta = "false";
            }
            else
            {
                groupFooterCuentaInventario.Visible = true;
                txtCuentaCantidad.Visible = true;
                txtCuentaImporte.Visible = true;
                txtCuentaCosto.Visible = true;
                txtCuentaPorcentaje.Visible = true;
                txtCuentaUtilidad.Visible = true;
                txtTextoTotalCuenta.Visible = true;
                txtCountCuenta.Visible = true;
                txtRegistrosCuenta.Visible = true;
                txtTotalCuenta.Visible = true;
                // Margin is profit over net sales, falling back to gross amount, and "0.00" when
                // both read exactly "0.00".
                if (txtCuentaImporteVentaNeta.Text != "0.00")
                {
                    txtCuentaPorcentaje.Text = (System.Math.Round(decimal.Parse(txtCuentaUtilidad.Text) / decimal.Parse(txtCuentaImporteVentaNeta.Text) * new decimal(100), 2)).ToString();
                }
                else 
                {
                    if (txtCuentaImporte.Text != "0.00")
                    {
                        txtCuentaPorcentaje.Text = (System.Math.Round(decimal.Parse(txtCuentaUtilidad.Text) / decimal.Parse(txtCuentaImporte.Text) * new decimal(100), 2)).ToString();
                    }
                    else
                    {
                        txtCuentaPorcentaje.Text = "0.00";
                    }
                }
                ImprimioFooterCuenta = "true";
            }
        }

        /// <summary>
        /// Compares in order against line, then sub-line, then category, and last the stock box,
        /// using the first footer that is visible. Unlike the category and account footers,
        /// noIncluirSubtotales does not affect this one. Only a matching quantity hides it.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (groupFooterLinea.Visible)
            {
                if (txtSucursalCantidad.Text == txtLineaCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                if (groupFooterSubLinea.Visible)
                {
                    if (txtSucursalCantidad.Text == txtSubLineaCantidad.Text)
                    {
                        OcultarTotalesCuentaSucursalEmpresa = "true";
                    }
                }
                else
                {
                    if (groupFooterCategoria.Visible)
                    {
                        if (txtSucursalCantidad.Text == txtCategoriaCantidad.Text)
                        {
                            OcultarTotalesCuentaSucursalEmpresa = "true";
                        }
                    }
                    else {
                        if (txtSucursalCantidad.Text == txtExistencia.Text)
                        {
                            OcultarTotalesCuentaSucursalEmpresa = "true";
                        }
                    }
                }
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterSucursal.Visible = false;
                txtSucursalCantidad.Visible = false;
                txtSucursalCosto.Visible = false;
                txtSucursalImporte.Visible = false;
                txtSucursalPorcenjate.Visible = false;
                txtSucursalUtilidad.Visible = false;
                txtTotalSucursal.Visible = false;
                txtTextoTotalSucursal.Visible = false;
                txtRegistrosSucursal.Visible = false;
                txtCountSucursal.Visible = false;
            }
            else
            {
                groupFooterSucursal.Visible = true;
                txtSucursalCantidad.Visible = true;
                txtSucursalCosto.Visible = true;
                txtSucursalImporte.Visible = true;
                txtSucursalPorcenjate.Visible = true;
                txtSucursalUtilidad.Visible = true;
                txtTotalSucursal.Visible = true;
                txtTextoTotalSucursal.Visible = true;
                txtRegistrosSucursal.Visible = true;
                txtCountSucursal.Visible = true;
                // Empty, "0" and "0.00" all count as zero net sales here. That keeps decimal.Parse
                // away from an empty string and the division away from a zero divisor.
                if (!string.IsNullOrEmpty(txtSucursalImporteVentaNeta.Text) && txtSucursalImporteVentaNeta.Text != "0" && txtSucursalImporteVentaNeta.Text != "0.00")
                {
                    txtSucursalPorcenjate.Text = (System.Math.Round(decimal.Parse(txtSucursalUtilidad.Text) / decimal.Parse(txtSucursalImporteVentaNeta.Text) * new decimal(100), 2)).ToString();
                    // Value is set along with Text so the box's bound value shows the computed
                    // percentage.
                    txtSucursalPorcenjate.Value = txtSucursalPorcenjate.Text;
                }
                else
                {
                    if (string.IsNullOrEmpty(txtSucursalImporte.Text) || txtSucursalImporte.Text == "0" || txtSucursalImporte.Text == "0.00") {
                        txtSucursalPorcenjate.Text = "0.00";
                        txtSucursalPorcenjate.Value = txtSucursalPorcenjate.Text;
                    } else {
                        txtSucursalPorcenjate.Text = (System.Math.Round(decimal.Parse(txtSucursalUtilidad.Text) / decimal.Parse(txtSucursalImporte.Text) * new decimal(100), 2)).ToString();
                        txtSucursalPorcenjate.Value = txtSucursalPorcenjate.Text;
                    }
                }
                // Set only when the footer is shown. The hide branch leaves the flag as it was.
                ImprimioFooterSucursal = "true";
            }
        }

        /// <summary>
        /// The company total is hidden when it equals the branch quantity, which means one branch
        /// accounts for the whole company figure. noIncluirSubtotales does not affect this footer.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (txtSucursalCantidad.Text == txtEmpresaCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterEmpresa.Visible = false;
                txtEmpresaCantidad.Visible = false;
                txtEmpresaImporteVenta.Visible = false;
                txtEmpresaCostoVenta.Visible = false;
                txtEmpresaUtilidad.Visible = false;
                txtEmpresaPorcentaje.Visible = false;
                txtTotalEmpresa.Visible = false;
                txtTextoTotalEmpresa.Visible = false;
                txtRegistrosEmpresa.Visible = false;
                txtCountEmpresa.Visible = false;
            }
            else
            {
                groupFooterEmpresa.Visible = true;
                txtEmpresaCantidad.Visible = true;
                txtEmpresaImporteVenta.Visible = true;
                txtEmpresaCostoVenta.Visible = true;
                txtEmpresaUtilidad.Visible = true;
                txtEmpresaPorcentaje.Visible = true;
                txtTotalEmpresa.Visible = true;
                txtTextoTotalEmpresa.Visible = true;
                txtRegistrosEmpresa.Visible = true;
                txtCountEmpresa.Visible = true;
                // Same margin rule as the branch footer: net sales first, then gross sale amount,
                // and "0.00" when both are empty, "0" or "0.00".
                if (!string.IsNullOrEmpty(txtEmpresaImporteVentaNeta.Text) && txtEmpresaImporteVentaNeta.Text != "0" && txtEmpresaImporteVentaNeta.Text != "0.00")
                {
                    txtEmpresaPorcentaje.Text = (System.Math.Round(decimal.Parse(txtEmpresaUtilidad.Text) / decimal.Parse(txtEmpresaImporteVentaNeta.Text) * new decimal(100), 2)).ToString();
                }
                else
                {
                    if (string.IsNullOrEmpty(txtEmpresaImporteVenta.Text) || txtEmpresaImporteVenta.Text == "0" || txtEmpresaImporteVenta.Text == "0.00") 
                    {
                        txtEmpresaPorcentaje.Text = "0.00";
                    }
                    else 
                    {
                        txtEmpresaPorcentaje.Text = (System.Math.Round(decimal.Parse(txtEmpresaUtilidad.Text) / decimal.Parse(txtEmpresaImporteVenta.Text) * new decimal(100), 2)).ToString();
                    }
                    
                }
                ImprimioFooterEmpresa = "true";
            }
        }

        /// <summary>
        /// Runs before any rows are read and maps the string flags onto group sections. Setting a
        /// group's DataField to "" means that group no longer splits the data. Hiding the sections
        /// on their own would still leave the grouping in place.
        /// </summary>
        private void rptAcumuladodeVentasCosteado_DataInitialize(object sender, System.EventArgs e)
        {
            // Only the company header is touched here. groupFooterEmpresa is not hidden by this
            // flag.
            if (bool.Parse(OcultarEmpresa))
            {
                groupEmpresa.Visible = false;
                groupEmpresa.DataField = "";
            }
            if (bool.Parse(OcultarCuentaInventarios))
            {
                groupCuentaInventario.Visible = false;
                groupFooterCuentaInventario.Visible = false;
                groupCuentaInventario.DataField = "";
            }
            if (bool.Parse(OcultarSerieFolio))
            {
                groupHeaderSerieFolio.Visible = false;
                groupFooterSerieFolio.Visible = false;
                groupHeaderSerieFolio.DataField = "";
            }
            if (bool.Parse(OcultarCategorias))
            {
                groupCategoria.Visible = false;
                groupFooterCategoria.Visible = false;
                groupCategoria.DataField = "";
            }
            else
            {
                groupCategoria.Visible = true;
                groupFooterCategoria.Visible = true;
            }
            // The salesperson and worker groups are switched off together by one flag.
            if (bool.Parse(OcultarVendedor))
            {
                groupHeaderVendedor.Visible = false;
                groupFooterVendedor.Visible = false;
                groupHeaderVendedor.DataField = "";
                groupHeaderTrabajador.Visible = false;
                groupFooterTrabajador.Visible = false;
                groupHeaderTrabajador.DataField = "";
            }
            if (bool.Parse(OcultarLineas))
            {
                groupLinea.Visible = false;
                groupFooterLinea.Visible = false;
                groupLinea.DataField = "";
            }
            else
            {
                // Showing lines restores the grouping key "LineaClave", undoing any earlier blank
                // DataField.
                groupLinea.Visible = true;
                groupFooterLinea.Visible = true;
                groupLinea.DataField = "LineaClave";
            }
            if (bool.Parse(OcultarSubLineas))
            {
                groupSubLinea.Visible = false;
                groupFooterSubLinea.Visible = false;
                groupSubLinea.DataField = "";
            }
            // Comes after the category and line blocks, so it overrides their "show" branches.
            // Their DataFields stay set, so the rows still break by those groups. Only the
            // sections are hidden.
            if (bool.Parse(noIncluirSubtotales))
            {
                groupLinea.Visible = false;
                groupFooterLinea.Visible = false;
                groupSubLinea.Visible = false;
                groupFooterSubLinea.Visible = false;
                groupCategoria.Visible = false;
                groupFooterCategoria.Visible = false;
                groupCuentaInventario.Visible = false;
                groupFooterCuentaInventario.Visible = false;
                groupFooterSerieFolio.Visible = false;
            }
            // Totals-only mode hides every detail row and leaves the serie/folio footer as the
            // visible summary line. Its boxes are restyled to 8pt Arial, and its caption box is
            // rebound to FechaMovto. The serie/folio header is hidden too.
            if (bool.Parse(soloTotalesSinDetalle))
            {
                detail.Visible = false;
                txtFooterSFTextoTotalFolio.Style = "font-size: 8pt; font-family: Arial";
                txtFooterSFTextoRegistros.Style = "font-size: 8pt; font-family: Arial";
                txtFooterSFSerie.Style = "font-size: 8pt; font-family: Arial";
                txtFooterSFFolio.Style = "font-size: 8pt; font-family: Arial";
                txtCountFolio.Style = "font-size: 8pt; font-family: Arial;text-align:center";
                txtFolioImporteVentaNeta.Style = "font-size: 8pt; font-family: Arial;text-align:right";
                txtFolioCostoVenta.Style = "font-size: 8pt; font-family: Arial;text-align:right";
                txtFolioUtilidad.Style = "font-size: 8pt; font-family: Arial;text-align:right";
                txtFolioPorcentaje.Style = "font-size: 8pt; font-family: Arial;text-align:right";
                txtFolioImporte.Style = "font-size: 8pt; font-family: Arial;text-align:right";
                txtFolioCantidad.Style = "font-size: 8pt; font-family: Arial;text-align:right";
                txtFooterSFTextoTotalFolio.DataField = "FechaMovto";
                groupHeaderSerieFolio.Visible = false;
            }
            else
            {
                detail.Visible = true;
            }
        }

        /// <summary>
        /// Margin for each serie/folio footer, using the same net-sales-then-gross rule and the
        /// same empty, "0" and "0.00" checks as the branch and company footers.
        /// </summary>
        private void groupFooterSerieFolio_BeforePrint(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFolioImporteVentaNeta.Text) && txtFolioImporteVentaNeta.Text != "0" && txtFolioImporteVentaNeta.Text != "0.00")
            {
                txtFolioPorcentaje.Text = (System.Math.Round(decimal.Parse(txtFolioUtilidad.Text) / decimal.Parse(txtFolioImporteVentaNeta.Text) * new decimal(100), 2)).ToString();
            }
            else
            {
                if (string.IsNullOrEmpty(txtFolioImporte.Text) || txtFolioImporte.Text == "0" || txtFolioImporte.Text == "0.00") {
                    txtFolioPorcentaje.Text = "0.00";
                }
                else {
                    txtFolioPorcentaje.Text = (System.Math.Round(decimal.Parse(txtFolioUtilidad.Text) / decimal.Parse(txtFolioImporte.Text) * new decimal(100), 2)).ToString();
                }
            }
        }

        /// <summary>
        /// Runs only when _imprimirAnalisis is set. pos walks the data source list one step per
        /// formatted detail row, so it assumes rows arrive in list order, one event per item.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            if (_imprimirAnalisis)
            {
                // count starts at 0, so the first call caches the DataSource list and its size. If
                // the list is empty, count stays 0 and the cast is repeated on each call.
                if (count == 0)
                {
                    count = ((System.Collections.Generic.List<SuperADMINISTRADOR.Core.ArticuloCostoVentaAcumulado>)this.DataSource).Count;
                    this.source = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.ArticuloCostoVentaAcumulado>)this.DataSource;
                }
                string imprimirMensajeServicio = textBox4.Text;
                // mensajes is true only when textBox4's text contains none of "comision",
                // "chatarra" or "servicio", matched without regard to case. Rows that do contain
                // one of them skip the analysis but still advance pos.
                bool mensajes = imprimirMensajeServicio.ToLower().IndexOf("comision") == -1 &&
                    imprimirMensajeServicio.ToLower().IndexOf("chatarra") == -1 && imprimirMensajeServicio.ToLower().IndexOf("servicio") == -1;
                if (mensajes)
                {
                    decimal cantidad = source[pos].Cantidad;
                    decimal utilidadBruta = source[pos].UtilidadBruta;
                    decimal costoUnitario = source[pos].CostoUnitario;
                    // The image marker shows when quantity or gross profit reaches 1000.
                    imgCantidad.Visible = cantidad >= 1000 || utilidadBruta >= 1000 ? true : false;
                    // Adds to a running total the quantity of high-volume, low-cost items.
                    // Example: quantity 150 at unit cost 0.40 adds 150. Quantity 99, or a cost of
                    // 0.51, adds nothing.
                    if (cantidad >= 100 && costoUnitario <= decimal.Parse(".50"))
                    {
                        _cantidadRestarAnalisis += cantidad;
                    }
                }
                // Advanced for every row while analysis is on, keeping pos in step with the source
                // list.
                pos++;
            }
        }
        
        /// <summary>
        /// No handling is attached to this header's Format event.
        /// </summary>
        private void groupHeader1_Format(object sender, System.EventArgs e)
        {
            
        }
        /// <summary>
        /// Reads the concept footer's totals only when the record count in txtTotalConcepto is
        /// under 100. An empty count counts as 0. int.Parse throws if the text is not a whole
        /// number.
        /// </summary>
        private void groupFooterConcepto_Format(object sender, System.EventArgs e)
        {
            ImprimioFooterConcepto = "false";
            int totalCantidad = 0;
            if (!string.IsNullOrEmpty(txtTotalConcepto.Text))
            {
                totalCantidad = int.Parse(txtTotalConcepto.Text);
            }
            
            if (totalCantidad < 100)
            {
                // An empty quantity box means there are no credit notes for this concept.
                // Otherwise all four values are parsed as double, and decimal.Parse is not used
                // here.
                if (!string.IsNullOrEmpty(txtConceptoCantidad.Text))
                {
                    _conceptoCantidad = double.Parse(txtConceptoCantidad.Text);
                    _conceptoImporte = double.Parse(txtConceptoImporte.Text);
                    _conceptoCosto = double.Parse(txtConceptoCosto.Text);
                    _conceptoUtilidad = double.Parse(txtConceptoUtilidad.Text);
                    hayNotasdeCredito = "true";
                    // Company-level accumulators grow on each Format event. Example: two concept
                    // footers with quantities 3 and 5 leave _empConceptoCantidad 8 higher.
                    _empConceptoCantidad = _empConceptoCantidad + _conceptoCantidad;
                    _empConceptoImporte = _empConceptoImporte + _conceptoImporte;
                    _empConceptoCosto = _empConceptoCosto + _conceptoCosto;
                    _empConceptoUtilidad = _empConceptoUtilidad + _conceptoUtilidad;
                }
                else {
                    hayNotasdeCredito = "false";
                }
            }
        }
        /// <summary>
        /// Repeats the Format handler's checks and parsing, and sets the per-concept fields and
        /// hayNotasdeCredito again. It does not add to the company-level accumulators, so those are
        /// counted only once, in Format.
        /// </summary>
        private void groupFooterConcepto_BeforePrint(object sender, System.EventArgs e)
        {
            ImprimioFooterConcepto = "false";
            int totalCantidad = 0;
            if (!string.IsNullOrEmpty(txtTotalConcepto.Text))
            {
                totalCantidad = int.Parse(txtTotalConcepto.Text);
            }

            if (totalCantidad < 100)
            {
                if (!string.IsNullOrEmpty(txtConceptoCantidad.Text))
                {
                    _conceptoCantidad = double.Parse(txtConceptoCantidad.Text);
                    _conceptoImporte = double.Parse(txtConceptoImporte.Text);
                    _conceptoCosto = double.Parse(txtConceptoCosto.Text);
                    _conceptoUtilidad = double.Parse(txtConceptoUtilidad.Text);
                    hayNotasdeCredito = "true";
                }
                else
                {
                    hayNotasdeCredito = "false";
                }
            }
        }

        /// <summary>
        /// Nothing extra is released when disposing. Cleanup is passed to the ActiveReport base
        /// class.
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
