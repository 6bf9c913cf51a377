namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "BaseDatos": the groups of BaseDatosCreadas.config (XML records //BdGrupo)).
    /// </summary>
    public class rptBasesDatos : rptCatalogoColumnas
    {
        public rptBasesDatos()
            : base("No. Grupos:",
                   "Grupo|NombreGrupo|7.8")
        {
            this.DataSource = new DataDynamics.ActiveReports.DataSources.XMLDataSource();
        }
    }
}
