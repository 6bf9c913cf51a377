namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The invoices' audit, printed by Ventas/AuditoriaFacturas (015 AuditoriaFacturas; Entidad "AuditoriaFacturas", rows
    /// AuditoriaFactura, one per payment of an invoice in the dates): each invoice's branch, cashier, sales account,
    /// customer, series, folio, date, payment form, number of payment complements and amount, with their total.
    /// </summary>
    public class rptAuditoriaFacturas : rptCatalogoColumnas
    {
        public rptAuditoriaFacturas()
            : base("No. Facturas:",
                   "Sucursal|NombreSucursal|0.8",
                   "Cajero|NombreCajero|0.8",
                   "Cuenta|NombreCuenta|0.7",
                   "Cliente|NombreCliente|1.5",
                   "Serie|Serie|0.35",
                   "Folio|Folio|0.5",
                   "Emisión|EmisionRender|0.65",
                   "Forma de Pago|FormaPago|1.0",
                   "Compl.|NumeroComplementos|0.4",
                   "Total|Total|0.8|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotal", DataField = "Total", Left = 7.08F, Top = 0.04F, Width = 0.8F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
