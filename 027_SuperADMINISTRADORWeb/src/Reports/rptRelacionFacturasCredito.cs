namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The relation of a cash close's credit invoices (or credit notes), printed by Ventas/ObtenerRelacionesFacturasCredito
    /// (015 PopupCorteCajaDetalleFacturasCredito; Entidad "RelacionFacturasCredito", rows CorteCajaDetalleCredito or
    /// CorteCajaDetalleNotaCredito as the screen sends them): each document's series and folio, customer, amount, whether
    /// it was sent and received, and its remarks, with the number of documents and their total at the end.
    /// </summary>
    public class rptRelacionFacturasCredito : rptCatalogoColumnas
    {
        public rptRelacionFacturasCredito()
            : base("No. Documentos:",
                   "Serie/Folio|SerieFolio|0.9",
                   "Cliente|NombreCliente|2.6",
                   "Importe|Importe|0.9|#,##0.00",
                   "Enviada|Enviada|0.6",
                   "Recibida|Recibida|0.6",
                   "Observaciones|Observaciones|2.1")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalImporte", DataField = "Importe", Left = 3.62F, Top = 0.04F, Width = 0.9F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
