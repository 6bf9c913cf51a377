namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The monthly purchases of two years printed by Compras/GuardarParametrosComprasAnualesAcumuladas (Entidad
    /// "ComprasComparativoAnual", rows CompraAcumuladaMensual, amounts in thousands), as rptVentasComparativoAnual prints
    /// the sales; parametros is "year1|year2|filters".
    /// </summary>
    public class rptComprasComparativoAnual : rptCatalogoColumnas
    {
        public rptComprasComparativoAnual(string parametros)
            : base("Meses:",
                   "Mes|Mes|1.2",
                   parametros.Split('|')[0] + "|Anio1|1.2|#,##0.00",
                   parametros.Split('|')[1] + "|Anio2|1.2|#,##0.00",
                   "Diferencia|DiferenciaPesos|1.2|#,##0.00",
                   "% Inc.|DiferenciaPorcentaje|0.8|#,##0.00")
        {
        }
    }
}
