namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The verifier of the e-accounting trial balance (Contabilidad/GenerarXMLBalanzaMensual, key rptBalanzaSAT):
    /// each account written to the XML with its opening balance, debits, credits and closing balance.</summary>
    public class rptBalanzaSAT : rptCatalogoColumnas
    {
        public rptBalanzaSAT()
            : base("Cuentas:", "Cuenta|NumCta|1.6", "Nivel|NumeroNivel|0.5", "Nat.|Naturaleza|0.5", "Saldo inicial|SaldoIni|1.2|#,##0.00",
                "Debe|Debe|1.2|#,##0.00", "Haber|Haber|1.2|#,##0.00", "Saldo final|SaldoFin|1.2|#,##0.00")
        {
        }
    }
}
