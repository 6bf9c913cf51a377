namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The journal of preprinted remissions, printed by Ventas/ImprimirDiarioRemisionesPreimpresas (015
    /// DiarioRemisionesPreimpresas; Entidad "DiarioRemisionesPreimpresas", rows VentaSinInternet of the remissions of the
    /// period, by company, branch, kind and folio): each remission with its kind, customer, date, series and folio, its
    /// preprinted folio, the document it was copied to, its amounts and whether it is cancelled, and the totals at the end.
    /// </summary>
    public class rptDiarioRemisionesPreimpresas : rptCatalogoColumnas
    {
        public rptDiarioRemisionesPreimpresas()
            : base("No. Remisiones:",
                   "Suc.|ClaveSucursal|0.35",
                   "Comprobante|NombreComprobante|0.9",
                   "Cliente|NombreCliente|1.5",
                   "Emisión|Emision|0.65|dd/MM/yyyy",
                   "Serie/Folio|SerieFolio|0.6",
                   "Preimpreso|FolioPreimpreso|0.65",
                   "Copiada a|DocumentoOrigen|0.6",
                   "Subtotal|Subtotal|0.65|#,##0.00",
                   "IVA|Iva|0.55|#,##0.00",
                   "Total|Total|0.65|#,##0.00",
                   "Canc.|EstaCancelada|0.35")
        {
            float x = 0.02F + 0.35F + 0.9F + 1.5F + 0.65F + 0.6F + 0.65F + 0.6F + 7 * 0.04F;
            foreach (var total in new[] { "Subtotal|0.65", "Iva|0.55", "Total|0.65" })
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
