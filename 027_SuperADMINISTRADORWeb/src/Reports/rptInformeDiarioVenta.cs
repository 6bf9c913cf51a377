namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The daily sales report printed by Ventas/GuardarParametrosInformeDiarioVentasSL (015 InformeDiariodeVenta; Entidad
    /// "rptInformeDiarioVenta", rows InformeDiarioVenta as ServiciosVenta.ObtenerInformesVentasDiariasSL reads them, by
    /// company, branch, kind, series and folio): each document with its branch, kind, series and folio, date, customer,
    /// subtotal, VAT and total, and the cancellation date of a cancelled one, with the totals at the end.
    /// </summary>
    public class rptInformeDiarioVenta : rptCatalogoColumnas
    {
        public rptInformeDiarioVenta()
            : base("Documentos:",
                   "Sucursal|SucursalNombre|0.9",
                   "Comprobante|TipoComprobanteNombre|0.9",
                   "Serie|Serie|0.4",
                   "Folio|Folio|0.5",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Cliente|ClienteNombre|1.5",
                   "Subtotal|SubTotal|0.75|#,##0.00",
                   "IVA|IVA|0.65|#,##0.00",
                   "Total|Total|0.75|#,##0.00",
                   "Cancelada|FechaCancelacion|0.65|dd/MM/yyyy")
        {
            float x = 0.02F + 0.9F + 0.9F + 0.4F + 0.5F + 0.65F + 1.5F + 6 * 0.04F;
            foreach (var total in new[] { "SubTotal|0.75", "IVA|0.65", "Total|0.75" })
            {
                var c = total.Split('|');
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
