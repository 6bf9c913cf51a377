namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The monthly sales of two years by category, salesman, branch, customer type, sale account or main line, printed by
    /// Ventas/GuardarParametrosVentasAnualesAcumuladas (Entidad "VentasComparativoAnualCategoria", rows
    /// VentaAcumuladaMensualDetalle); parametros is "year1|year2|filters".
    /// </summary>
    public class rptVentasComparativoAnualCategoria : rptCatalogoColumnas
    {
        public rptVentasComparativoAnualCategoria(string parametros)
            : base("Renglones:",
                   "Mes|Mes|1",
                   "Concepto|NombreCategoria|2",
                   parametros.Split('|')[0] + "|VentasAnio1|1.1",
                   parametros.Split('|')[1] + "|VentasAnio2|1.1",
                   "Diferencia|DiferenciaPesos|1.1",
                   "% Inc.|DiferenciaPorcentaje|0.7")
        {
        }
    }
}
