namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "Estados").
    /// </summary>
    public class rptEstados : rptCatalogoColumnas
    {
        public rptEstados()
            : base("No. Estados:",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|5")
        {
        }
    }
}
