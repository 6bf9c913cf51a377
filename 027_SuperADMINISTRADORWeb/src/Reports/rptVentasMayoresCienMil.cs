namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The auxiliary of the informative return of operations above $100,000.00 (report key "VentasMayoresCienMil",
    /// Fiscal/GuardarParametrosVentasMayoresCienMil): each customer whose CFDI of income in force of the month add up to
    /// more, with their number, subtotal, VAT and total.
    /// </summary>
    public class rptVentasMayoresCienMil : rptCatalogoColumnas
    {
        public rptVentasMayoresCienMil()
            : base("No. Clientes:",
                   "RFC|ClienteRFC|1.2",
                   "Cliente|ClienteNombre|3.2",
                   "CFDI|Cantidad|0.6",
                   "Subtotal|Subtotal|1",
                   "I.V.A.|IVA|0.8",
                   "Total|Total|1")
        {
        }
    }
}
