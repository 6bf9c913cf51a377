namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The account statement's months (rptEstadoCuentaContable.subSaldos, ListObject2): each month's opening balance,
    /// debits, credits and closing balance.</summary>
    public class rptEstadoCuentaContableMeses : rptCatalogoColumnas
    {
        public rptEstadoCuentaContableMeses()
            : base("Meses:", "Mes|Mes|1.5", "Saldo anterior|Saldo|1.5|#,##0.00", "Debe|Debe|1.5|#,##0.00", "Haber|Haber|1.5|#,##0.00", "Saldo actual|Sumas|1.5|#,##0.00")
        {
        }
    }
}
