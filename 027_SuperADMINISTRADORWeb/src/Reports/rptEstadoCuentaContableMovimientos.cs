namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The account statement's movements (rptEstadoCuentaContable.subMovimientos, ListObject3): each entry line of the
    /// account (or each sub-account's month, for an account with sub-accounts) with its date, entry, concept, debit and credit.</summary>
    public class rptEstadoCuentaContableMovimientos : rptCatalogoColumnas
    {
        public rptEstadoCuentaContableMovimientos()
            : base("Movimientos:", "Fecha|PolizaFechaRender|0.9", "Póliza|Poliza|1.1", "Concepto|Concepto|2.6", "Debe|Debe|1.1|#,##0.00",
                "Haber|Haber|1.1|#,##0.00")
        {
        }
    }
}
