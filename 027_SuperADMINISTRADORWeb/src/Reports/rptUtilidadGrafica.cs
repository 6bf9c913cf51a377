namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The gross profit chart's figures, printed by Inventarios/GuardarParametrosGraficaUtilidad (015 PopupGraficasUtilidad;
    /// Entidad "UtilidadGrafica", rows UtilidadGrafica as ServiciosArticuloCosteo.ObtenerDatosGraficaUtilidad gives them, one
    /// per category or line): each concept, its gross profit and its share of the whole, with the total at the end. The
    /// chart kind of ExtraParams is not drawn: the stand-in of ActiveReports has no chart, so the figures print as a list.
    /// </summary>
    public class rptUtilidadGrafica : rptCatalogoColumnas
    {
        public rptUtilidadGrafica()
            : base("No. Conceptos:",
                   "Concepto|Concepto|3.6",
                   "Utilidad bruta|Importe|1.3|#,##0.00",
                   "%|Porcentaje|0.8|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalImporte", DataField = "Importe", Left = 3.66F, Top = 0.04F, Width = 1.3F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
