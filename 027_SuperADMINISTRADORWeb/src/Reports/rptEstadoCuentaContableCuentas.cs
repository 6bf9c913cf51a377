namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The account statement's heading (rptEstadoCuentaContable.subHeader, ListObject): the account and the accounts above it.</summary>
    public class rptEstadoCuentaContableCuentas : rptCatalogoColumnas
    {
        public rptEstadoCuentaContableCuentas()
            : base("Cuentas:", "Cuenta|Linea|1.8", "Nombre|Nombre|4.5")
        {
        }
    }
}
