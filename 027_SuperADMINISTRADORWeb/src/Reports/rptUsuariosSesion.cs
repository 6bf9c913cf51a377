namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "UsuarioSesion").
    /// </summary>
    public class rptUsuariosSesion : rptCatalogoColumnas
    {
        public rptUsuariosSesion()
            : base("No. Usuarios:",
                   "Clave|Clave|0.8",
                   "Nombre|Nombre|7")
        {
        }
    }
}
