namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The cash close's invoices by payment form, printed by Ventas/ObtenerVentasFormasPago with esReporte (key
    /// FacturasFormaPago, rows VentaAgrupada): branch, document, payment form and amount.
    /// </summary>
    public class rptFacturasFormaPago : rptCatalogoColumnas
    {
        public rptFacturasFormaPago()
            : base("Pagos:",
                   "Sucursal|NombreSucursal|1.8",
                   "Serie|Serie|0.6",
                   "Folio|Folio|0.8",
                   "Forma de pago|FormaPago|2",
                   "Importe|Total|1|#,##0.00")
        {
        }
    }
}
