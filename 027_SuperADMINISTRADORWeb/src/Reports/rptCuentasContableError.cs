namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The accounts that a póliza generation or the e-accounting catalogue stopped at (ServiciosCuentaContable.
    /// ReporteCuentasContablesSinCodigoAgrupador, key rptCuentasContableError): each account's full key, name and error.</summary>
    public class rptCuentasContableError : rptCatalogoColumnas
    {
        public rptCuentasContableError()
            : base("Cuentas:", "Cuenta|CuentaContableClaveCompleta|1.6", "Nombre|CuentaContableNombre|3.3", "Error|Error|3.0")
        {
        }
    }
}
