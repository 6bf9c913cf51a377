namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The average purchase cost of each article by month of a year, printed by Compras/PromediosCostosMensualesArticuloCompra
    /// (015 CostodeCompraPromedioMensualporArticulo; Entidad "PromedioCostoCompraMensualdeArticulo", rows
    /// PromedioCostoCompraMensualdeArticulo): each article's key and name and its average cost in each month, 0 in the
    /// months it was not bought or the screen did not choose.
    /// </summary>
    public class rptPromedioCostoCompraMensualdeArticulo : rptCatalogoColumnas
    {
        public rptPromedioCostoCompraMensualdeArticulo()
            : base("Artículos:",
                   "Clave|ClaveArticulo|0.6",
                   "Artículo|NombreArticulo|1.6",
                   "Ene|Enero|0.44|#,##0.00", "Feb|Febrero|0.44|#,##0.00", "Mar|Marzo|0.44|#,##0.00", "Abr|Abril|0.44|#,##0.00",
                   "May|Mayo|0.44|#,##0.00", "Jun|Junio|0.44|#,##0.00", "Jul|Julio|0.44|#,##0.00", "Ago|Agosto|0.44|#,##0.00",
                   "Sep|Septiembre|0.44|#,##0.00", "Oct|Octubre|0.44|#,##0.00", "Nov|Noviembre|0.44|#,##0.00", "Dic|Diciembre|0.44|#,##0.00")
        {
        }
    }
}
