namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The transfer list by product, printed by Ventas/ObtenerAsignacionPorModeloyPronostico with no article, a transfer
    /// list asked and paraSurtir off (Entidad "ModeloDeAsignacionPorPronosticosProducto", rows ModelodeAsignacionPorPronostico
    /// of the branches short of the article): per article, each branch that lacks it, its shortage and the whole pieces it is
    /// given, with the pieces in total at the end.
    /// </summary>
    public class rptModeloDeAsignacionPorPronosticosProducto : rptCatalogoColumnas
    {
        public rptModeloDeAsignacionPorPronosticosProducto()
            : base("No. Renglones:",
                   "Clave|ClaveArticulo|0.8",
                   "Artículo|NombreArticulo|2.4",
                   "Sucursal|Sucursal.Id|0.6",
                   "Existencia|Existencia|0.8|#,##0.00",
                   "Faltante|Faltante|0.8|#,##0.00",
                   "Piezas a recibir|AsignadoReal|1.0|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalAsignado", DataField = "AsignadoReal", Left = 5.66F, Top = 0.04F, Width = 1.0F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
