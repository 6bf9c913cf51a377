namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The balances of production invoices at sale price, printed by Produccion/GenerarImpresiondeSaldodeProduccionesPorFactura
    /// (015 VerificadordeSaldosPendientesdeProduccionesPorFactura; Entidad "SaldodeFacturasdeProduccion", rows
    /// SaldosFacturasdeProduccion as ServiciosProduccionUnitaria.ObtenerListaSaldosEnFacturasdeProduccion reads them): each
    /// invoice line with its customer, date, series and folio, article, invoiced quantity, base price and amount, what was
    /// produced of it and the quantity and amount still to produce, with the totals at the end.
    /// </summary>
    public class rptSaldodeFacturasdeProduccion : rptCatalogoColumnas
    {
        public rptSaldodeFacturasdeProduccion()
            : base("No. Partidas:",
                   "Cliente|ClaveCliente|0.4",
                   "Nombre|NombreCliente|0.95",
                   "Fecha|FechaEmision|0.55",
                   "Serie|SerieDocumento|0.35",
                   "Folio|FolioFactura|0.45",
                   "Clave|ClaveArticulo|0.5",
                   "Artículo|NombreArticulo|1.0",
                   "Facturado|CantidadFacturada|0.55|#,##0.00",
                   "Precio|PrecioBase|0.5|#,##0.00",
                   "Importe|ImporteFacturado|0.6|#,##0.00",
                   "Producido|Producido|0.55|#,##0.00",
                   "Pendiente|SaldoPendienteProducir|0.55|#,##0.00",
                   "Imp. pendiente|ImportePendienteProducir|0.6|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalImportePendiente", DataField = "ImportePendienteProducir", Left = 7.45F, Top = 0.04F, Width = 0.6F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
