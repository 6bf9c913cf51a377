namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The documents left to settle in the closes of a branch or of a cashier, printed by
    /// Ventas/GuardarParametrosCorteCajaFacturasPendientesSucursal and ...SucursalPorCajero (Entidad
    /// "CorteCajaFacturasPendientesSucursal", rows ComprobantePendienteLiquidar with their close's branch and cashier).
    /// </summary>
    public class rptCorteCajaFacturasPendientesSucursal : rptCatalogoColumnas
    {
        public rptCorteCajaFacturasPendientesSucursal()
            : base("Facturas:",
                   "Sucursal|CorteCaja.Sucursal.Nombre|1",
                   "Cajero|CorteCaja.Cajero.Nombre|1.2",
                   "Factura|SerieFolio|0.7",
                   "Cliente|Cliente.Nombre|1.8",
                   "Fecha|Fecha|0.8",
                   "Importe|Importe|0.8",
                   "Abono|Abono|0.8",
                   "Saldo|Saldo|0.8")
        {
        }
    }
}
