namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "Paises").
    /// </summary>
    public class rptPaises : rptCatalogoColumnas
    {
        public rptPaises()
            : base("No. Países:",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|5")
        {
        }
    }
}
