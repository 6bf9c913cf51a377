namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The sales journal of the documents made without internet, printed by Configuracion/ImprimirDiarioVentasSinInternet
    /// (Entidad "VentaSinInternet", rows VentaSinInternet as the action reads them, sorted by company, branch, user,
    /// document kind and folio): each document with its branch, user, kind, customer, date, series and folio, the folio
    /// generated or received, its amounts and whether it was synchronised, and the totals at the end.
    /// </summary>
    public class rptVentaSinInternet : rptCatalogoColumnas
    {
        public rptVentaSinInternet()
            : base("No. Documentos:",
                   "Suc.|ClaveSucursal|0.35",
                   "Usuario|NombreUsuario|0.9",
                   "Comprobante|NombreComprobante|0.9",
                   "Cliente|NombreCliente|1.3",
                   "Emisión|Emision|0.65|dd/MM/yyyy",
                   "Serie/Folio|SerieFolio|0.6",
                   "Folio G/R|FolioGeneradoRecibido|0.55",
                   "Subtotal|Subtotal|0.65|#,##0.00",
                   "IVA|Iva|0.55|#,##0.00",
                   "Total|Total|0.65|#,##0.00",
                   "Sinc.|Sincronizado|0.4")
        {
            float x = 0.02F + 0.35F + 0.9F + 0.9F + 1.3F + 0.65F + 0.6F + 0.55F + 8 * 0.04F;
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
