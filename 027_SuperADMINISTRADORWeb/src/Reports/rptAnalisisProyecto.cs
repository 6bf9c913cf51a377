namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The project analysis printed by ReportesController.Visualizador (Entidad "AnalisisProyecto", from
    /// Proyectos/GuardarParametrosAnalisisProyecto): one row per phase, account kind and account, budget against real.
    /// </summary>
    public class rptAnalisisProyecto : rptCatalogoColumnas
    {
        public rptAnalisisProyecto()
            : base("No. Cuentas:",
                   "Fase|Fase|0.9",
                   "Tipo de Cuenta|CuentaTipo|1.2",
                   "Cuenta|Cuenta|1.5",
                   "Concepto|Concepto|1.5",
                   "Presupuesto|Presupuesto|0.8|#,##0.00",
                   "Real|Real|0.8|#,##0.00",
                   "Diferencia|Diferencia|0.8|#,##0.00")
        {
        }
    }
}
