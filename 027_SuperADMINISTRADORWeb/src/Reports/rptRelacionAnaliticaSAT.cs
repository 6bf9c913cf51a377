namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The analytic relations by SAT grouping code (Contabilidad/ObtenerRelacionesCodigoSAT, key rptRelacionAnaliticaSAT):
    /// each code with a balance or movement, with its opening balance, debits, credits and final balance.</summary>
    public class rptRelacionAnaliticaSAT : rptCatalogoColumnas
    {
        public rptRelacionAnaliticaSAT()
            : base("Códigos:", "Código|Clave|0.7", "Nombre|Nombre|2.6", "Saldo anterior|SaldoAnterior|1.2|#,##0.00",
                "Cargos|Cargos|1.1|#,##0.00", "Abonos|Abonos|1.1|#,##0.00", "Saldo final|SaldoFinal|1.2|#,##0.00")
        {
        }
    }
}
