namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The year's averages for budgets (Contabilidad/ObtenerPromediosPresupuestos, key rptPromediosPresupuestos): each
    /// account with its company and branch, its balance's monthly average up to the month chosen and that average by 12.</summary>
    public class rptPromediosPresupuestos : rptCatalogoColumnas
    {
        public rptPromediosPresupuestos()
            : base("Cuentas:", "Cuenta|CuentaContableClave|1.5", "Nombre|CuentaContableNombre|2.6", "Empresa|EmpresaClave|0.6", "Sucursal|SucursalClave|0.6",
                "Promedio mensual|PromedioMensual|1.3|#,##0.00", "Promedio anual|PromedioAnual|1.3|#,##0.00")
        {
        }
    }
}
