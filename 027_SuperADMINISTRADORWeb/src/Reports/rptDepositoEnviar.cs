namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// One deposit slip to send (CuentasPorCobrar/ImprimirDepositosEnviar, key DepositoEnviar): its lines' kind, bank, concept and
    /// amount (DepositoEnviarDetalle); a column report written here (no file gives its layout).
    /// </summary>
    public class rptDepositoEnviar : rptCatalogoColumnas
    {
        public rptDepositoEnviar()
            : base("Líneas:",
                   "Tipo|Tipo|0.5",
                   "Banco|BancoNombre|1.8",
                   "Concepto|Concepto|2.5",
                   "Importe|Importe|1.0|#,##0.00")
        {
        }
    }
}
