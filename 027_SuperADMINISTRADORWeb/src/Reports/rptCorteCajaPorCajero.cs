namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The cash close of a cashier's day printed by Ventas/GuardarParametrosCorteCajaPorCajero (Entidad "CorteCajaPorCajero",
    /// rows CorteCajaGeneral): its sales, returns, pending balance, cash counted and final balance.
    /// </summary>
    public class rptCorteCajaPorCajero : rptCatalogoColumnas
    {
        public rptCorteCajaPorCajero()
            : base("Cortes:",
                   "Fecha|Fecha|0.9",
                   "Ventas contado|VentasContado|1",
                   "Ventas crédito|VentasCredito|1",
                   "Devoluciones|DevolucionesRebajasSobreVentas|1",
                   "Saldo anterior|SaldoPendienteLiquidarVentaDelDia|1",
                   "Efectivo|TotalConteoEfectivo|1",
                   "Saldo final|SaldoFinal|1")
        {
        }
    }
}
