using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The budgets' verifier (Contabilidad/ObtenerVerificadorPresupuestos, key rptPresupuestoContabilidad): each account
    /// (its parents with their sub-accounts' sum) by year and cost centre, the amounts of its twelve months as the content chooses
    /// (budgeted, reclassified or both; one month only leaves the others at zero) and their total, in the budget table's layout.</summary>
    public class rptPresupuestoContabilidad : rptPresupuestoContabilidadDetalle
    {
        public rptPresupuestoContabilidad(rptVerificadorPresupuestosUI parametros, string nombreEmpresa)
            : base(parametros, nombreEmpresa)
        {
        }
    }
}
