using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The journal of sales made without internet (Configuracion/ImprimirDiarioVentasSinInternet, Entidad "VentaSinInternet",
    /// rows VentaSinInternet, from 015 Configuracion/DiarioVentasSinInternet): each sale with its branch, worker, document,
    /// customer, day, series and folio, the other folio (on the backup system, extraParams "True", the one the server
    /// generated; on the server, the one received from the branch), amounts and whether it was synchronised;
    /// the footer counts the sales and adds up their amounts.
    /// </summary>
    public class rptVentaSinInternet : rptCatalogoColumnas
    {
        public rptVentaSinInternet(string extraParams)
            : base("No. Ventas:",
                   "Sucursal|NombreSucursal|0.9",
                   "Trabajador|NombreUsuario|0.7",
                   "Comprobante|NombreComprobante|0.8",
                   "Cliente|NombreCliente|1.1",
                   "Emisión|Emision|0.6|dd/MM/yyyy",
                   "Folio|SerieFolio|0.6",
                   (extraParams == "True" ? "Generado" : "Recibido") + "|FolioGeneradoRecibido|0.55",
                   "Subtotal|Subtotal|0.65|#,##0.00",
                   "IVA|Iva|0.55|#,##0.00",
                   "Total|Total|0.65|#,##0.00",
                   "Sinc.|Sincronizado|0.35")
        {
            float x = 0.02F + 0.9F + 0.7F + 0.8F + 1.1F + 0.6F + 0.6F + 0.55F + 7 * 0.04F;
            foreach (var columna in new[] { "Subtotal|0.65", "Iva|0.55", "Total|0.65" })
            {
                float ancho = float.Parse(columna.Split('|')[1], System.Globalization.CultureInfo.InvariantCulture);
                this.groupFooter1.Controls.Add(new TextBox
                {
                    Name = "txtTotal" + columna.Split('|')[0], DataField = columna.Split('|')[0], Left = x, Top = 0.04F, Width = ancho, Height = 0.17F,
                    SummaryType = SummaryType.GrandTotal, SummaryFunc = SummaryFunc.Sum, OutputFormat = "#,##0.00",
                    Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
                });
                x += ancho + 0.04F;
            }
        }
    }
}
