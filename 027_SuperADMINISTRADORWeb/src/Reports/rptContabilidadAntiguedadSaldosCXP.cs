namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The aging of the accounting payables portfolio (report key "rptContabilidadAntiguedadSaldosCXP",
    /// Contabilidad/ObtenerContabilidadAntiguedadSaldosCXP, 015 CarteraContabilidadAntiguedadSaldos): each supplier's balance
    /// before the month, its charges and credits and balance, and that balance by its invoices' dates: due, due this month
    /// and in the next three months.
    /// </summary>
    public class rptContabilidadAntiguedadSaldosCXP : rptCatalogoColumnas
    {
        public rptContabilidadAntiguedadSaldosCXP()
            : base("No. Proveedores:",
                   "Clave|ProveedorClave|0.45",
                   "Proveedor|ProveedorNombre|1.6",
                   "Saldo Ant.|SaldoAnterior|0.7",
                   "Cargos|Cargos|0.6",
                   "Abonos|Abonos|0.6",
                   "Saldo|SaldoActual|0.7",
                   "Vencido|Vencido|0.65",
                   "Por Vencer|PorVencerMes|0.65",
                   "Mes 1|Mes01|0.55",
                   "Mes 2|Mes02|0.55",
                   "Mes 3|Mes03|0.55")
        {
        }
    }
}
