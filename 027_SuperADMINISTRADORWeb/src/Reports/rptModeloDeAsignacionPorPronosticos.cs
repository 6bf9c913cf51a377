namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The allocation by forecast of every article, printed by Ventas/ObtenerAsignacionPorModeloyPronostico with no article
    /// and no transfer list (015 AsignacionPorPronosticos; Entidad "ModeloDeAsignacionPorPronosticos", rows
    /// ModelodeAsignacionPorPronostico as ServiciosModelodeAsignacionPorPronostico works them out, per article and branch):
    /// the stock, the sales of the period, the forecast, the shortage, the coverage, the share of the shortage and what
    /// the surplus of the other branches gives it, with the pieces assigned in total at the end.
    /// </summary>
    public class rptModeloDeAsignacionPorPronosticos : rptCatalogoColumnas
    {
        public rptModeloDeAsignacionPorPronosticos()
            : base("No. Renglones:",
                   "Clave|ClaveArticulo|0.6",
                   "Artículo|NombreArticulo|1.5",
                   "Suc.|Sucursal.Id|0.35",
                   "Existencia|Existencia|0.6|#,##0.00",
                   "Vendido|PedidosDedamanda|0.6|#,##0.00",
                   "Pronóstico|Pronostico|0.6|#,##0.00",
                   "Faltante|Faltante|0.6|#,##0.00",
                   "Cobertura|Cobertura|0.55|#,##0.00",
                   "%|Porcentaje|0.5|#,##0.00",
                   "Asignación|Asignacion|0.6|#,##0.00",
                   "Asignado|AsignadoReal|0.6|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalAsignado", DataField = "AsignadoReal", Left = 7.36F, Top = 0.04F, Width = 0.6F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
