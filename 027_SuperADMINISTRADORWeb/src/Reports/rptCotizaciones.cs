namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The quotes of a date range, printed by Ventas/GuardarParametrosCotizaciones (015 CotizadorPopupImpresion and
    /// CotizadorSNPopupImpresion; Entidad "rptCotizaciones", rows "CotizacionDTO" of CotizacionDAO.ObtenerCotizaciones, ordered
    /// by company, branch and prospect): each quote's branch, prospect, date, key, name, users (the quantity of its first line)
    /// and total (the sum of its lines), with the quoted total.
    /// </summary>
    public class rptCotizaciones : rptCatalogoColumnas
    {
        public rptCotizaciones()
            : base("No. Cotizaciones:",
                   "Sucursal|SucursalNombre|1.0",
                   "Pros.|ProspectoClave|0.4",
                   "Prospecto|ProspectoNombre|1.7",
                   "Fecha|Fecha|0.7|dd/MM/yyyy",
                   "Clave|Clave|0.45",
                   "Cotización|Folio|1.7",
                   "Usuarios|Usuarios|0.5",
                   "Total|Total|0.9|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalCotizado", DataField = "Total", Left = 7.1F, Top = 0.04F, Width = 0.9F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
