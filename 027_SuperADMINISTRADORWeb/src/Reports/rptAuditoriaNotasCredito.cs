namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The credit notes' audit, printed by Ventas/ImprimirAuditoriaNotasCredito (015 AuditoriaNotasCredito; Entidad
    /// "AuditoriaNotasCredito", rows AuditoriaNotaCredito of the notes in the dates, the inconsistent ones alone when asked):
    /// each note's branch, series and folio (C when cancelled), date, the invoice it applies to and its date, the customer,
    /// the amount and the inconsistency found, with the notes' total.
    /// </summary>
    public class rptAuditoriaNotasCredito : rptCatalogoColumnas
    {
        public rptAuditoriaNotasCredito()
            : base("No. Notas de Crédito:",
                   "Sucursal|NombreSucursal|0.8",
                   "Nota|SerieFolio|0.7",
                   "Emisión|Emision|0.65|dd/MM/yyyy",
                   "Factura|SerieFolioCopia|0.7",
                   "Emisión|EmisionFactura|0.65|dd/MM/yyyy",
                   "Cliente|Cliente|1.8",
                   "Total|Total|0.8|#,##0.00",
                   "Inconsistencia|Problema|1.5")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotal", DataField = "Total", Left = 5.56F, Top = 0.04F, Width = 0.8F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
