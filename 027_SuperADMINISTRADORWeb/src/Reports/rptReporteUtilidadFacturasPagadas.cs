namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The profit of the invoices paid in full in a period, printed by Compras/ReporteUtilidadFacturasPagadas (015
    /// CuentasPorCobrar/ReporteUtilidadFacturasPagadas; Entidad "ReporteUtilidadFacturasPagadas", rows AuditoriaFactura,
    /// one per invoice whose balance is 0): each invoice's branch, customer, dates of issue and last payment and the days
    /// between, its subtotal, cost and profit at the invoice's cost and at the cost of the payment's date, with the totals.
    /// </summary>
    public class rptReporteUtilidadFacturasPagadas : rptCatalogoColumnas
    {
        public rptReporteUtilidadFacturasPagadas()
            : base("No. Facturas:",
                   "Suc|ClaveSucursal|0.3",
                   "Cliente|NombreCliente|1.3",
                   "Factura|SerieFolio|0.55",
                   "Emisión|EmisionRender|0.6",
                   "Pago|FechaPagoRender|0.6",
                   "Días|DiasPagar|0.3",
                   "Subtotal|SubTotal|0.65|#,##0.00",
                   "Costo|Costo|0.6|#,##0.00",
                   "Utilidad|UtilidadFact|0.6|#,##0.00",
                   "% Util.|PorcentajeUtilidad|0.4|#,##0.00",
                   "Costo pago|CostoPago|0.6|#,##0.00",
                   "Util. pago|UtilidadNC|0.6|#,##0.00",
                   "% Util.|PorcentajeUtilidadNC|0.4|#,##0.00")
        {
            float x = 0.02F + 1.3F + 0.3F + 0.55F + 0.6F + 0.6F + 0.3F + 6 * 0.04F;
            foreach (string campo in new[] { "SubTotal|0.65", "Costo|0.6", "UtilidadFact|0.6" })
            {
                string[] c = campo.Split('|');
                float ancho = float.Parse(c[1], System.Globalization.CultureInfo.InvariantCulture);
                this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
                {
                    Name = "txtTotal" + c[0], DataField = c[0], Left = x, Top = 0.04F, Width = ancho, Height = 0.17F,
                    SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                    OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
                });
                x += ancho + 0.04F;
            }
        }
    }
}
