namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// A quote of the quoting screens printed by ReportesController.Visualizador (Entidad "rptCotizacion", set by
    /// ServiciosCotizacion.GuardarParametrosCotizacion): one row per line quoted, with the prospect, the date and the amount.
    /// </summary>
    public class rptCotizacion : rptCatalogoColumnas
    {
        public rptCotizacion()
            : base("No. Partidas:",
                   "Prospecto|Prospecto|1.5",
                   "Cotización|NombreCotizacion|1.2",
                   "Fecha|Fecha|1.1",
                   "Descripción|Descripcion|2.4",
                   "Cantidad|CantidadModulos|0.6",
                   "Importe|ImporteCotizado|0.9|#,##0.00")
        {
        }
    }
}
