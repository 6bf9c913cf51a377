namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The account statement's pending payables (rptEstadoCuentaContable.subCXP, ListObject4): each invoice of the
    /// account's payables portfolio with a balance, its entry, date, due date and balance.</summary>
    public class rptEstadoCuentaContableCXP : rptCatalogoColumnas
    {
        public rptEstadoCuentaContableCXP()
            : base("Facturas:", "Factura|Concepto|2.0", "Póliza|Poliza|1.4", "Vencimiento|Vencimiento|1.4|dd/MM/yyyy", "Saldo|SaldoActual|1.4|#,##0.00")
        {
        }
    }
}
