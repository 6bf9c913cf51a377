namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The supply list, printed by Ventas/ObtenerAsignacionPorModeloyPronostico with no article, a transfer list asked and
    /// paraSurtir on (Entidad "ModeloDeAsignacionPorPronosticosSurtir"), and by Ventas/GenerarSolicitudesdeTraspasosPorAsignacion
    /// (Entidad "SolicitudTraspasosSurtir", through ClasesPorClave: the same rows, those that get whole pieces): per receiving
    /// branch, each article and the pieces to send it, with the pieces in total at the end.
    /// </summary>
    public class rptModeloDeAsignacionPorPronosticosSurtir : rptCatalogoColumnas
    {
        public rptModeloDeAsignacionPorPronosticosSurtir()
            : base("No. Renglones:",
                   "Sucursal|Sucursal.Id|0.7",
                   "Clave|ClaveArticulo|0.9",
                   "Artículo|NombreArticulo|2.8",
                   "Pronóstico|Pronostico|0.9|#,##0.00",
                   "Piezas a surtir|AsignadoReal|1.0|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalAsignado", DataField = "AsignadoReal", Left = 5.46F, Top = 0.04F, Width = 1.0F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
