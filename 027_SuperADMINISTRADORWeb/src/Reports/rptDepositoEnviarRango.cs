namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The deposit slips sent in a range of days (CuentasPorCobrar/ImprimirDepositosEnviarRango, key DepositoEnviarRango): a line
    /// per slip line with its company, branch, day, slip, collector, bank, concept and amount (DepositoEnviarEnt); a column report
    /// written here (no file gives its layout).
    /// </summary>
    public class rptDepositoEnviarRango : rptCatalogoColumnas
    {
        public rptDepositoEnviarRango()
            : base("Líneas:",
                   "Emp.|EmpresaClave|0.35",
                   "Suc.|SucursalClave|0.35",
                   "Fecha|Fecha|0.7",
                   "Depósito|Clave|0.5",
                   "Nombre|Nombre|1.1",
                   "Cobrador|CobradorNombre|1.1",
                   "Tipo|Tipo|0.35",
                   "Banco|BancoNombre|1.0",
                   "Concepto|Concepto|1.2",
                   "Importe|Importe|0.8|#,##0.00")
        {
        }
    }
}
