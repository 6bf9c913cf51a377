namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The monthly sales of two years printed by Ventas/GuardarParametrosVentasAnualesAcumuladas (Entidad
    /// "VentasComparativoAnual", rows VentaAcumuladaMensual, amounts in thousands); parametros is "year1|year2|filters".
    /// </summary>
    public class rptVentasComparativoAnual : rptCatalogoColumnas
    {
        public rptVentasComparativoAnual(string parametros)
            : base("Meses:",
                   "Mes|Mes|1.2",
                   parametros.Split('|')[0] + "|Anio1|1.2",
                   parametros.Split('|')[1] + "|Anio2|1.2",
                   "Diferencia|DiferenciaPesos|1.2",
                   "% Inc.|DiferenciaPorcentaje|0.8")
        {
        }
    }
}
