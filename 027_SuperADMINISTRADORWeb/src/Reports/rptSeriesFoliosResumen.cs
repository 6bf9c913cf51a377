namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "SerieFolioDocumento", contenido resumido).
    /// </summary>
    public class rptSeriesFoliosResumen : rptCatalogoColumnas
    {
        public rptSeriesFoliosResumen()
            : base("No. Series:",
                   "Emp|ClaveEmpresaR|0.4",
                   "Suc|ClaveSucursalR|0.4",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|4.5",
                   "Serie|Serie|1")
        {
        }
    }
}
