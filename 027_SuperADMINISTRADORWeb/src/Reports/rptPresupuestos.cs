namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "ConfiguracionGlobal" (presupuestos)).
    /// </summary>
    public class rptPresupuestos : rptCatalogoColumnas
    {
        public rptPresupuestos()
            : base("No. Conceptos:",
                   "Campo|Campo|3",
                   "Valor|Valor|4.8")
        {
        }
    }
}
