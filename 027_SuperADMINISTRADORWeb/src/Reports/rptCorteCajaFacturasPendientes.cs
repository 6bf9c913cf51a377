namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The documents left to settle in a cash close printed by ventas/GuardarParametrosCorteCajaFacturasPendientes
    /// (Entidad "CorteCajaFacturasPendientes", rows ComprobantePendienteLiquidar): document, customer, date, amount,
    /// payment and balance.
    /// </summary>
    public class rptCorteCajaFacturasPendientes : rptCatalogoColumnas
    {
        public rptCorteCajaFacturasPendientes()
            : base("Facturas:",
                   "Factura|SerieFolio|0.8",
                   "Cliente|Cliente.Nombre|2.5",
                   "Fecha|Fecha|0.8",
                   "Importe|Importe|0.9",
                   "Abono|Abono|0.9",
                   "Saldo|Saldo|0.9")
        {
        }
    }
}
