/*
 * Renders an article-level purchase listing from a List<VentaProducto> with optional grouping
 * chosen by _parametros.OrdenadoPor. The constructor binds the group sections to data fields.
 * ActiveReports then raises each section's Format event in section order: outer header, inner
 * header, one detail per row, inner footer, outer footer, report footer. The handlers share
 * private fields: sums of per-row average prices, a running percentage that restarts at each outer
 * group header, and counters of groups seen against distinct group keys. The detail handler
 * recomputes group totals with LINQ over DataSource. Each handler casts DataSource to
 * List<VentaProducto>, so any other source type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptComprasProducto.
    /// </summary>
    public partial class rptComprasProducto : ActiveReport
    {
        /// <summary>
        /// Supplies OrdenadoPor (grouping field, 1 to 10), Orden (whether percentages use quantity
        /// or amount) and SaltoSucursal (page break per branch group).
        /// </summary>
        private rptVentasProductoUI _parametros;
        private string _nombreEmpresa;
        /// <summary>
        /// Sum of every detail row's average price across the whole report, written to
        /// txtGranTotalPrecioPromedio in the report footer.
        /// </summary>
        private decimal _precioPromedio;
        private decimal _precioPromedio2;
        /// <summary>
        /// Sum of row average prices inside the current outer group. It is reset in
        /// ghAgrupados_Format and shown by gfAgrupados_Format.
        /// </summary>
        private decimal _precioPromedioAgrupado;
        /// <summary>
        /// Same sum for the inner group, reset in ghAgrupados2_Format and shown by
        /// gfAgrupados2_Format.
        /// </summary>
        private decimal _precioPromedioAgrupado2;
        private decimal _totalAgrupadoPrecioPromedio;
        private decimal _totalAgrupadoPrecioPromedio2;
        /// <summary>
        /// Running sum of row percentages shown in txtAcumulado. The reset sits inside the Visible
        /// check of ghAgrupados_Format, so with OrdenadoPor 10 (group hidden) it runs across the
        /// whole report.
        /// </summary>
        private decimal _totalAcumulado;
        /// <summary>
        /// Ordinal of the outer group currently being printed, incremented once per ghAgrupados
        /// header format and compared with _TotalCountGroup in the outer footer.
        /// </summary>
        private decimal _CountGroup;
        /// <summary>
        /// Number of distinct outer group keys in the whole data list. It gates the last-group page
        /// break and hides the report footer when it equals 1.
        /// </summary>
        private decimal _TotalCountGroup;
        /// <summary>
        /// Number of distinct inner group keys inside the current outer group, computed only for
        /// OrdenadoPor 9.
        /// </summary>
        private decimal _TotalCountGroup2;

        /// <summary>
        /// idOrdenado controls only the company and branch columns. The section bindings must be
        /// set here, before the report runs, because the engine reads group DataField values when
        /// it detects group breaks.
        /// </summary>
        public rptComprasProducto(rptVentasProductoUI parametros, string nombreEmpresa, int idOrdenado)
        {
            InitializeComponent();
            _parametros = parametros;
            _nombreEmpresa = nombreEmpresa;
            _totalAcumulado = 0;

            // Hides both the captions and the bound EmpresaClave/SucursalClave detail boxes, so
            // header and rows stay aligned.
            if (idOrdenado != 1)
            {
                txtEmpHeader.Visible = false;
                txtSucHeader.Visible = false;
                textBox8.Visible = false;
                textBox9.Visible = false;
            }
            // The inner group is off by default; only case 9 below switches it back on.
            ghAgrupados2.Visible = false;
            gfAgrupados2.Visible = false;

            // Each case binds the outer group key plus the id, key and name boxes that the header,
            // footer and detail handlers read back. Group breaks fire on value changes, so rows
            // must arrive sorted by the chosen key. Values outside 1 to 10 make none of these
            // bindings.
            switch (_parametros.OrdenadoPor)
            {
                case 1:
                    ghAgrupados.DataField = "SucursalId";
                    txtAgrupadoId.DataField = "SucursalId";
                    txtAgrupadoClave.DataField = "SucursalClave";
                    txtAgrupadoNombre.DataField = "SucursalNombre";
                    break;
                case 2:
                    ghAgrupados.DataField = "TipoComprobanteId";
                    txtAgrupadoId.DataField = "TipoComprobanteId";
                    txtAgrupadoClave.DataField = "TipoComprobanteClave";
                    txtAgrupadoNombre.DataField = "TipoComprobanteNombre";
                    break;
                // Serie has no numeric id, so txtAgrupadoId stays unbound and detail_Format
                // matches rows on txtAgrupadoNombre instead.
                case 3:
                    ghAgrupados.DataField = "Serie";
                    txtAgrupadoClave.DataField = "Serie";
                    txtAgrupadoNombre.DataField = "Serie";
                    break;
                case 4:
                    ghAgrupados.DataField = "CategoriaId";
                    txtAgrupadoId.DataField = "CategoriaId";
                    txtAgrupadoClave.DataField = "CategoriaClave";
                    txtAgrupadoNombre.DataField = "CategoriaNombre";
                    break;
                case 5:
                    ghAgrupados.DataField = "CuentaVentaId";
                    txtAgrupadoId.DataField = "CuentaVentaId";
                    txtAgrupadoClave.DataField = "CuentaVentaClave";
                    txtAgrupadoNombre.DataField = "CuentaVentaNombre";
                    break;
                case 6:
                    ghAgrupados.DataField = "ClienteId";
                    txtAgrupadoId.DataField = "ClienteId";
                    txtAgrupadoClave.DataField = "ClienteClave";
                    txtAgrupadoNombre.DataField = "ClienteNombre";
                    break;
                case 7:
                    ghAgrupados.DataField = "VendedorId";
                    txtAgrupadoId.DataField = "VendedorId";
                    txtAgrupadoClave.DataField = "VendedorClave";
                    txtAgrupadoNombre.DataField = "VendedorNombre";
                    break;
                case 8:
                    ghAgrupados.DataField = "LineaId";
                    txtAgrupadoId.DataField = "LineaId";
                    txtAgrupadoClave.DataField = "LineaClave";
                    txtAgrupadoNombre.DataField = "LineaNombre";
                    break;
                // The only two-level layout: outer groups by GrupoTipoClienteId and inner groups
                // by GrupoClienteId, with the inner header and footer made visible.
                case 9:
                    ghAgrupados.DataField = "GrupoTipoClienteId";
                    txtAgrupadoId.DataField = "GrupoTipoClienteId";
                    txtAgrupadoClave.DataField = "GrupoTipoClienteClave";
                    txtAgrupadoNombre.DataField = "GrupoTipoClienteNombre";
                    ghAgrupados2.Visible = true;
                    ghAgrupados2.DataField = "GrupoClienteId";
                    txtAgrupadoId2.DataField = "GrupoClienteId";
                    txtAgrupadoClave2.DataField = "GrupoClienteClave";
                    txtAgrupadoNombre2.DataField = "GrupoClienteNombre";
                    gfAgrupados2.Visible = true;
                    break;
                // No grouping: both outer sections are hidden, and detail_Format computes totals
                // over the entire list.
                case 10:
                    ghAgrupados.Visible = false;
                    gfAgrupados.Visible = false;
                    break;
            }

            // A page break after each outer group applies only to branch grouping.
            // gfAgrupados_Format clears it again on the last group.
            if (_parametros.SaltoSucursal && _parametros.OrdenadoPor == 1)
            {
                gfAgrupados.NewPage = NewPage.After;
            }
            else
            {
                gfAgrupados.NewPage = NewPage.None;
            }

        }

        /// <summary>
        /// Wired to the page-repeated column-caption header; it changes nothing at format time.
        /// </summary>
        private void groupHeader1_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The engine has already filled this section's bound boxes with the current group's
        /// values, so the caption is built from their Text.
        /// </summary>
        private void ghAgrupados_Format(object sender, EventArgs e)
        {
            var dataSource = (List<VentaProducto>)DataSource;

            // Nothing runs without data or when the group was hidden in the constructor
            // (OrdenadoPor 10).
            if (ghAgrupados.Visible && dataSource != null)
            {
                switch (_parametros.OrdenadoPor)
                {
                    case 1:
                        txtAgrupado.Value = string.Format("Sucursal: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 2:
                        txtAgrupado.Value = string.Format("Tipo de Comprobante: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 3:
                        // Key and name are both bound to Serie here, so only one of them is
                        // printed.
                        txtAgrupado.Value = string.Format("Serie: {0} ", txtAgrupadoClave.Text);
                        break;
                    case 4:
                        txtAgrupado.Value = string.Format("Categoria Artículo: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 5:
                        txtAgrupado.Value = string.Format("Cuenta de Venta: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 6:
                        txtAgrupado.Value = string.Format("Proveedor: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 7:
                        txtAgrupado.Value = string.Format("Vendedor: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 8:
                        txtAgrupado.Value = string.Format("Línea Mayor: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 9:
                        txtAgrupado.Value = string.Format("Grupo Tipo de Cliente: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                }

                // Restarts the per-group sums, so percentages accumulate per group. Example: rows
                // at 40% and 60% show running values 40 and 100; the next group's first row starts
                // from its own percentage.
                _precioPromedioAgrupado = 0;
                _totalAcumulado = 0;
                _CountGroup++;

                // Recounts the distinct keys over the whole list at each header, so the result is
                // the same every time. Example: SucursalId values 1, 1, 2, 3 give 3.
                switch (_parametros.OrdenadoPor)
                {
                    case 1:
                        _TotalCountGroup = dataSource.Select(s => s.SucursalId).Distinct().Count();
                        break;
                    case 2:
                        _TotalCountGroup = dataSource.Select(s => s.TipoComprobanteId).Distinct().Count();
                        break;
                    case 3:
                        _TotalCountGroup = dataSource.Select(s => s.Serie).Distinct().Count();
                        break;
                    case 4:
                        _TotalCountGroup = dataSource.Select(s => s.CategoriaId).Distinct().Count();
                        break;
                    case 5:
                        _TotalCountGroup = dataSource.Select(s => s.CuentaVentaId).Distinct().Count();
                        break;
                    case 6:
                        _TotalCountGroup = dataSource.Select(s => s.ClienteId).Distinct().Count();
                        break;
                    case 7:
                        _TotalCountGroup = dataSource.Select(s => s.VendedorId).Distinct().Count();
                        break;
                    case 8:
                        _TotalCountGroup = dataSource.Select(s => s.LineaId).Distinct().Count();
                        break;
                    case 9:
                        _TotalCountGroup = dataSource.Select(s => s.GrupoTipoClienteId).Distinct().Count();
                        break;
                }
            }
        }

        /// <summary>
        /// Formats the inner header, which is visible only for OrdenadoPor 9.
        /// </summary>
        private void ghAgrupados2_Format(object sender, EventArgs e)
        {
            var dataSource = (List<VentaProducto>)DataSource;

            if (ghAgrupados2.Visible && dataSource != null)
            {
                switch (_parametros.OrdenadoPor)
                {
                    case 9:
                        txtAgrupado2.Value = string.Format("Grupo de Cliente: {0} {1}", txtAgrupadoClave2.Text, txtAgrupadoNombre2.Text);
                        break;
                }

                // Restarts the inner-group average sum; the outer sum and the running percentage
                // are left untouched.
                _precioPromedioAgrupado2 = 0;

                switch (_parametros.OrdenadoPor)
                {
                    case 9:
                        // Reads the current outer group's id from txtAgrupadoId and counts the
                        // distinct GrupoClienteId values among the rows of that outer group.
                        _TotalCountGroup2 = dataSource.Where(s => s.GrupoTipoClienteId == Convert.ToInt32(txtAgrupadoId.Value)).Select(s => s.GrupoClienteId).Distinct().Count();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs once per data row. It computes the row's average price, then the totals of the
        /// group containing the row, then the row's share of those totals and the running share.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // When Orden is 9, this handler assigns no average, percentage or running value.
            if (_parametros.Orden != 9)
            {
                // Only case 9 below assigns grantotal and grantotalsucursal; in every other case
                // they stay 0.
                decimal grantotal = 0, grantotalsucursal = 0, grantotalsucursalcantidad = 0, grantotalsucursalimporte = 0;

                var dataSource = (List<VentaProducto>)DataSource;
                if (dataSource != null)
                {
                    try
                    {
                        txtPrecioPromedio.Value = 0;
                        // Avoids dividing by zero. Example: Importe 250 and CantidadVendida 10
                        // give 25; a quantity of 0 leaves 0.
                        if (Convert.ToDecimal(txtCantidadVendida.Value) != 0)
                        {
                            // Both inputs are read from the bound boxes, whose values the engine
                            // has already set for this row.
                            txtPrecioPromedio.Value = Convert.ToDecimal(txtImporte.Value) / Convert.ToDecimal(txtCantidadVendida.Value);
                        }
                        // The same row average feeds the report sum and both group sums, which
                        // their footers display.
                        _precioPromedio += Convert.ToDecimal(txtPrecioPromedio.Value);
                        _precioPromedioAgrupado += Convert.ToDecimal(txtPrecioPromedio.Value);
                        _precioPromedioAgrupado2 += Convert.ToDecimal(txtPrecioPromedio.Value);
                    }
                    catch
                    {
                        // A failed conversion or division leaves the row's average at 0 instead of
                        // stopping the report.
                        txtPrecioPromedio.Value = 0;
                    }

                    // Each case rescans the whole list twice to total the rows sharing the current
                    // group's id, so cost grows with rows times rows. Example: group id 2 with
                    // quantities 5 and 15 gives 20.
                    switch (_parametros.OrdenadoPor)
                    {
                        case 1:
                            grantotalsucursalcantidad = dataSource.Where(c => c.SucursalId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.SucursalId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        case 2:
                            grantotalsucursalcantidad = dataSource.Where(c => c.TipoComprobanteId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.TipoComprobanteId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        // Serie is text, so rows are compared with the string in
                        // txtAgrupadoNombre, which is bound to Serie.
                        case 3:
                            grantotalsucursalcantidad = dataSource.Where(c => c.Serie == txtAgrupadoNombre.Value.ToString()).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.Serie == txtAgrupadoNombre.Value.ToString()).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        case 4:
                            grantotalsucursalcantidad = dataSource.Where(c => c.CategoriaId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.CategoriaId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        case 5:
                            grantotalsucursalcantidad = dataSource.Where(c => c.CuentaVentaId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.CuentaVentaId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        case 6:
                            grantotalsucursalcantidad = dataSource.Where(c => c.ClienteId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.ClienteId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        case 7:
                            grantotalsucursalcantidad = dataSource.Where(c => c.VendedorId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.VendedorId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        case 8:
                            grantotalsucursalcantidad = dataSource.Where(c => c.LineaId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.LineaId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            break;
                        // The first pair filters rows by both group id boxes. The second pair
                        // filters by txtAgrupadoId alone, and that pair is what the percentage
                        // uses for this layout.
                        case 9:
                            grantotalsucursalcantidad = dataSource.Where(c => c.GrupoClienteId == Convert.ToInt32(txtAgrupadoId.Value) && c.GrupoTipoClienteId == Convert.ToInt32(txtAgrupadoId2.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Where(c => c.GrupoClienteId == Convert.ToInt32(txtAgrupadoId.Value) && c.GrupoTipoClienteId == Convert.ToInt32(txtAgrupadoId2.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);
                            grantotal = dataSource.Where(c => c.GrupoClienteId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursal = dataSource.Where(c => c.GrupoClienteId == Convert.ToInt32(txtAgrupadoId.Value)).Select(c => new { c.Importe }).Sum(c => c.Importe);

                            break;
                        // Ungrouped, so each row's share is measured against the totals of the
                        // entire list.
                        case 10:
                            grantotalsucursalcantidad = dataSource.Select(c => new { c.CantidadVendida }).Sum(c => c.CantidadVendida);
                            grantotalsucursalimporte = dataSource.Select(c => new { c.Importe }).Sum(c => c.Importe); 
                            break;
                    }

                    //Porcentaje de Producto
                    txtPorcentajeProducto.Value = Convert.ToDecimal("0");

                    // Orden 1 to 4 measures each row by quantity and 5 to 8 by amount. Any other
                    // Orden leaves the percentage at 0. Example: quantity 5 of a group total of 20
                    // gives 25.
                    switch (_parametros.Orden)
                    {
                        case 1: case 2: case 3: case 4:
                            txtPorcentajeProducto.Value = 0;
                            if (grantotalsucursalcantidad != 0)
                            {
                                txtPorcentajeProducto.Value = Convert.ToDecimal(txtCantidadVendida.Value) * 100 / grantotalsucursalcantidad;
                            }
                            // For the two-level layout, the share is taken against grantotal
                            // instead of the group total computed above.
                            if (_parametros.OrdenadoPor == 9)
                            {
                                txtPorcentajeProducto.Value = 0;
                                if (grantotal != 0)
                                {
                                    txtPorcentajeProducto.Value = Convert.ToDecimal(txtCantidadVendida.Value) * 100 / grantotal;
                                }                                
                            }
                            break;
                        case 5: case 6: case 7: case 8:
                            txtPorcentajeProducto.Value = 0;
                            if (grantotalsucursalimporte != 0)
                            {
                                txtPorcentajeProducto.Value = Convert.ToDecimal(txtImporte.Value) * 100 / grantotalsucursalimporte;
                            }
                            // Same substitution for amounts, using grantotalsucursal.
                            if (_parametros.OrdenadoPor == 9)
                            {
                                txtPorcentajeProducto.Value = 0;
                                if (grantotalsucursal != 0)
                                {
                                    txtPorcentajeProducto.Value = Convert.ToDecimal(txtImporte.Value) * 100 / grantotalsucursal;
                                }
                            }
                            break;
                    }

                    //Acumulado
                    _totalAcumulado += Convert.ToDecimal(txtPorcentajeProducto.Value);
                    // Example: consecutive row shares of 25 and 35 show 25 and then 60.
                    txtAcumulado.Value = _totalAcumulado;
                }
            }
        }

        /// <summary>
        /// Formats the inner footer, shown only for OrdenadoPor 9. The caption reuses the inner
        /// header's key and name boxes, which still hold the group just closed.
        /// </summary>
        private void gfAgrupados2_Format(object sender, EventArgs e)
        {
            if (DataSource != null)
            {
                switch (_parametros.OrdenadoPor)
                {
                    case 9:
                        txtTotalAgrupado2.Value = string.Format("Total Grupo de Cliente: {0} {1}", txtAgrupadoClave2.Text, txtAgrupadoNombre2.Text);
                        break;
                }

                // Shows the sum of the row averages in this inner group, not their mean.
                txtTotalAgrupadoPrecioPromedio2.Value = _precioPromedioAgrupado2;
                // Shows the stock subtotal box only when OrdenadoPor is 10.
                txtTotalA2Existencia.Visible = _parametros.OrdenadoPor == 10;
            }
        }

        /// <summary>
        /// Builds the outer group's total caption from the same bound boxes the header used, then
        /// publishes that group's average-price sum.
        /// </summary>
        private void gfAgrupados_Format(object sender, EventArgs e)
        {
            if (DataSource != null)
            {
                switch (_parametros.OrdenadoPor)
                {
                    case 1:
                        txtTotalAgrupado.Value = string.Format("Total Sucursal: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 2:
                        txtTotalAgrupado.Value = string.Format("Total Tipo de Comprobante: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 3:
                        txtTotalAgrupado.Value = string.Format("Total Serie: {0} ", txtAgrupadoClave.Text);
                        break;
                    case 4:
                        txtTotalAgrupado.Value = string.Format("Total Categoria Artículo: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 5:
                        txtTotalAgrupado.Value = string.Format("Total Cuenta de Venta: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 6:
                        txtTotalAgrupado.Value = string.Format("Total Cliente: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 7:
                        txtTotalAgrupado.Value = string.Format("Total Vendedor: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 8:
                        txtTotalAgrupado.Value = string.Format("Total Línea Mayor: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                    case 9:
                        txtTotalAgrupado.Value = string.Format("Total Grupo Tipo de Cliente: {0} {1}", txtAgrupadoClave.Text, txtAgrupadoNombre.Text);
                        break;
                }

                txtTotalAgrupadoPrecioPromedio.Value = _precioPromedioAgrupado;

                // When _CountGroup reaches the distinct key count, no page break is added after
                // the final group. Example: with 3 branches the third footer switches to
                // NewPage.None.
                if (_parametros.SaltoSucursal)
                {
                    if (_CountGroup == _TotalCountGroup)
                    {
                        gfAgrupados.NewPage = NewPage.None;
                    }
                }
                // Shows the stock subtotal box only when OrdenadoPor is 10.
                txtTotalAExistencia.Visible = _parametros.OrdenadoPor == 10;
            }
        }

        /// <summary>
        /// Publishes the report-wide average sum and decides whether the grand totals print at all.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            if (DataSource != null)
            {
                // Sum of all row averages gathered in detail_Format.
                txtGranTotalPrecioPromedio.Value = _precioPromedio;

                //Oculta reportFooter cuando Es Agrupado y solo existe un grupo
                if (_TotalCountGroup == 1 && gfAgrupados.Visible)
                {
                    // With a single outer group, the group footer already shows the same totals.
                    // With OrdenadoPor 10 the footer is hidden and no header sets
                    // _TotalCountGroup, so the grand totals still print.
                    reportFooter1.Visible = false;
                }
                else
                {
                    reportFooter1.Visible = true;
                }
                // The stock grand total is shown only when OrdenadoPor is 10.
                txtTotalExistencia.Visible = _parametros.OrdenadoPor == 10;
            }
        }

        private void ghArticulo_Format(object sender, EventArgs e)
        {

        }

        private void gfArticulo_Format(object sender, EventArgs e)
        {

        }
    }
}
