namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The credit invoices collected in a cash close printed by compras/GuardarParametrosCorteCajaFacturasCredito (Entidad
    /// "CorteCajaFacturasCredito", rows rptCorteCajaFacturasCreditosEnt): the invoice, its amounts in cash or cheque, card
    /// and transfer, and the close's deposit bank and account.
    /// </summary>
    public class rptCorteCajaFacturasCredito : rptCatalogoColumnas
    {
        public rptCorteCajaFacturasCredito()
            : base("Facturas:",
                   "Factura|Factura|1.0",
                   "Efectivo/Cheque|EfectivoCheque|1.0",
                   "Tarjeta|Tarjeta|1.0",
                   "Transferencia|Transferencia|1.0",
                   "Banco|Banco|1.4",
                   "Cuenta|CuentaBanco|1.2")
        {
        }
    }
}
