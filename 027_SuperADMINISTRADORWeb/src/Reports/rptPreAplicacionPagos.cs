namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The pre-applied payments just processed, printed by CuentasPorCobrarController.ProcesarPreAplicacionPagos (Entidad
    /// "PreAplicacionPagos"): each payment (PreAplicacionPago) with its date, customer, amount and final account.
    /// </summary>
    public class rptPreAplicacionPagos : rptCatalogoColumnas
    {
        public rptPreAplicacionPagos()
            : base("No. Pagos:",
                   "Pago|IdPago|0.7",
                   "Fecha|Fecha|0.9",
                   "Cliente|ClienteClave|0.7",
                   "Nombre|ClienteNombre|2.6",
                   "Importe|Importe|1",
                   "Cuenta|CuentaNombre|1.8")
        {
        }
    }
}
