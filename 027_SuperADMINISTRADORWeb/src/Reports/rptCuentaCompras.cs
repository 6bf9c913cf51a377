namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "CuentaCompra").
    /// </summary>
    public class rptCuentaCompras : rptCatalogoColumnas
    {
        public rptCuentaCompras()
            : base("No. Cuentas:",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|4.5",
                   "Cuenta Contable|CuentaContable|2")
        {
        }
    }
}
