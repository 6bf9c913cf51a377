namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "Perfil").
    /// </summary>
    public class rptPerfiles : rptCatalogoColumnas
    {
        public rptPerfiles()
            : base("No. Perfiles:",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|5")
        {
        }
    }
}
