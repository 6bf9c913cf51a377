namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The sales by article and invoice for a distributor, printed by Ventas/GuardarParametrosVentasNetasSL with the screen's
    /// "reporte especial" box (015 Ventas/VentasNetas; Entidad "VENTAS ARTICULO FACTURA", rows VentaDetalleArticulosFactura of
    /// ServiciosVenta.ObtenerVentasPorArticuloFactura, which also writes them as the CSV file the screen opens): the
    /// distributor and branch codes, each document line's series, folio, date, customer, article, unit, quantity, unit price
    /// and amount at cost, with the quantity's total. Written from the rows; no file gives its layout.
    /// </summary>
    public class rptVentasArticuloFactura : rptCatalogoColumnas
    {
        public rptVentasArticuloFactura()
            : base("No. Partidas:",
                   "DAM|IdDistribuidor|0.4",
                   "Suc.|CodigoSucursal|0.35",
                   "Serie|SerieDocumento|0.35",
                   "Folio|FolioDocumento|0.5",
                   "Fecha|FechaDocumento|0.6|dd/MM/yyyy",
                   "Cliente|NombreCliente|1.3",
                   "Artículo|ClaveProducto|0.55",
                   "Descripción|DescripcionProducto|1.3",
                   "Unidad|UnidadVentaNombre|0.5",
                   "Cantidad|Cantidad|0.55|#,##0.00",
                   "Precio|PrecioUnitario|0.55|#,##0.00",
                   "Costo|ImportePrecioPromedio|0.55|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalCantidad", DataField = "Cantidad", Left = 6.23F, Top = 0.04F, Width = 0.55F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
