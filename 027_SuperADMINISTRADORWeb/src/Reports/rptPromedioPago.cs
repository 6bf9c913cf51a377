namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The customers' average days of payment (CuentasPorCobrarController.ObtenerPromedioDiasPago, Entidad "PromedioPago",
    /// rows PromedioPago): each customer's key, name and average days from a charge to the credits that pay it.
    /// </summary>
    public class rptPromedioPago : rptCatalogoColumnas
    {
        public rptPromedioPago()
            : base("No. Clientes:",
                   "Cliente|ClaveCliente|0.8",
                   "Nombre|NombreCliente|4.5",
                   "Días de Pago|Promedio|1")
        {
        }
    }
}
