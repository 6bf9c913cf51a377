namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The sales chart printed by Ventas/GuardarParametrosGraficaVentas (key GraficaVenta, rows VentaGrafica): each
    /// category, line or seller with its sales and share, as a table (the chart's values).
    /// </summary>
    public class rptGraficaVenta : rptCatalogoColumnas
    {
        public rptGraficaVenta()
            : base("Conceptos:",
                   "Concepto|Concepto|3",
                   "Importe|Importe|1.2|#,##0.00",
                   "%|Porcentaje|0.8|#,##0.00")
        {
        }
    }
}
