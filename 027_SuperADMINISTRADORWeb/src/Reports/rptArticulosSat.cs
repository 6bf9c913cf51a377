namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The articles with their SAT product or service key, printed by ReportesController.VisualizadorSL (Entidad
    /// "ArticulosSat"; rows: ArticuloServicio with ClaveProductoServicioSAT, from Inventarios/ImprimirArticulosSat).
    /// </summary>
    public class rptArticulosSat : rptCatalogoColumnas
    {
        public rptArticulosSat()
            : base("No. Artículos:",
                   "Clave|Clave|1.2",
                   "Nombre|Nombre|3.2",
                   "Clave SAT|ClaveProductoServicioSAT.Clave|0.9",
                   "Descripción SAT|ClaveProductoServicioSAT.Nombre|2.6")
        {
        }
    }
}
