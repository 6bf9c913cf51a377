using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "CentroCosto").
    /// </summary>
    public class rptCentrosCosto : rptCatalogoColumnas
    {
        public rptCentrosCosto(ISession db)
            : base("No. Centros de Costo:",
                   "Clave|Clave|0.8",
                   "Nombre|Nombre|4.5",
                   "Clase|Clase.Nombre|2.4")
        {
        }
    }
}
