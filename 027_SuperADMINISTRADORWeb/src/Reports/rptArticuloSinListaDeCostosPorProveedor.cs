namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The articles that no supplier's cost list holds, printed by Compras/ObtenerListasDeCostoPorProveedor with content 2
    /// (015 VerificadorListaDeCostoProveedor, "Artículos no Asignados a LCP"; Entidad "ArticuloSinListaDeCostosPorProveedor",
    /// rows rptClaseListaDePrecio as ServiciosMantenimientoDetalleDeListaDeCosto.ObtenerListasDeArticulosSinLP fills them):
    /// each article's key and name, and how many.
    /// </summary>
    public class rptArticuloSinListaDeCostosPorProveedor : rptCatalogoColumnas
    {
        public rptArticuloSinListaDeCostosPorProveedor()
            : base("Artículos:",
                   "Clave|ArticuloClave|1.2",
                   "Artículo|ArticuloNombre|4.5")
        {
        }
    }
}
