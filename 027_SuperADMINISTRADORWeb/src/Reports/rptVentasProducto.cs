namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The sales by product printed by Ventas/GuardarParametroVentasProducto (Entidad "rptVentasProducto", rows
    /// VentaProducto): each article's quantity sold, amounts and stock.
    /// </summary>
    public class rptVentasProducto : rptCatalogoColumnas
    {
        public rptVentasProducto()
            : base("Artículos:",
                   "Clave|ArticuloClave|0.8",
                   "Artículo|ArticuloNombre|2.2",
                   "Cantidad|CantidadVendida|0.9",
                   "Importe|SubtotalAntesDescuento|1",
                   "Descuento|DescuentoGlobalProrrateado|0.9",
                   "Total|Total|1",
                   "Existencia|Existencia|0.9")
        {
        }
    }
}
