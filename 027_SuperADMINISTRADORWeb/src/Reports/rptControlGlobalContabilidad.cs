namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The accounting control (015 ControlGlobal, Contabilidad/ObtenerControlGlobal, key rptControlGlobalContabilidad):
    /// by company, year and month, the debtor and creditor accounts' balance before the month, charges, credits and balance
    /// (Scripts/Contabilidad/ControlGlobal.sql, content 1). The months' entry counts (ListObject2) are not printed.</summary>
    public class rptControlGlobalContabilidad : rptCatalogoColumnas
    {
        public rptControlGlobalContabilidad()
            : base("Renglones:", "Empresa|EmpresaNombre|1.4", "Año|Anio|0.4", "Mes|MesNombre|0.9", "Cuentas|TipoNombre|1.1", "Saldo anterior|SaldoAnterior|0.95|#,##0.00",
                "Debe|Debe|0.95|#,##0.00", "Haber|Haber|0.95|#,##0.00", "Saldo actual|SaldoActual|0.95|#,##0.00")
        {
        }
    }
}
