using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "Puesto").
    /// </summary>
    public class rptPuestos : rptCatalogoColumnas
    {
        public rptPuestos(ISession db)
            : base("No. Puestos:",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|4",
                   "Nivel Salarial|NivelSalarial.Nombre|2.5")
        {
        }
    }
}
