namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The parcel shipments of the dates, printed by Ventas/GuardarParametrosEnviosPaqueterias (015
    /// ControlSalidaCaseta/VerificadorGuias; Entidad and Reporte "VerificadorEnviosPaqueteria", rows SalidaPaqueteria of
    /// ServiciosGuia.ObtenerSalidasPorPaqueteria, one per document of a guide): guide folio and date, parcel service, guide
    /// number, city, the document's series, folio and customer, and its amount, with the total. Written from the rows the
    /// action builds; no file gives its layout.
    /// </summary>
    public class rptVerificadorEnviosPaqueteria : rptCatalogoColumnas
    {
        public rptVerificadorEnviosPaqueteria()
            : base("No. Comprobantes:",
                   "Folio|Folio|0.45",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Paquetería|PaqueteriaNombre|1.0",
                   "Guía|NumeroGuia|0.9",
                   "Ciudad|Ciudad|0.9",
                   "Serie|SerieFactura|0.4",
                   "Folio Doc.|FolioFactura|0.55",
                   "Cliente|ClienteNombre|1.7",
                   "Total|TotalFactura|0.8|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotal", DataField = "TotalFactura", Left = 6.89F, Top = 0.04F, Width = 0.8F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
