namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The monthly purchases of two years by category, buyer or branch printed by Compras/GuardarParametrosComprasAnualesAcumuladas
    /// (Entidad "ComprasComparativoAnualCategoria", rows CompraAcumuladaMensualDetalle), as rptVentasComparativoAnualCategoria
    /// prints the sales; parametros is "year1|year2|filters".
    /// </summary>
    public class rptComprasComparativoAnualCategoria : rptCatalogoColumnas
    {
        public rptComprasComparativoAnualCategoria(string parametros)
            : base("Renglones:",
                   "Mes|Mes|1",
                   "Concepto|NombreCategoria|2.4",
                   parametros.Split('|')[0] + "|ComprasAnio1|1.3|#,##0.00",
                   parametros.Split('|')[1] + "|ComprasAnio2|1.3|#,##0.00")
        {
        }
    }
}
