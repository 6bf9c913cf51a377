namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The purchases of a year by branch, buyer and article category, printed by Compras/GuardarParametrosComprasAnualesVendedor
    /// with its second ordering 2 (015 ComparativoMensual; Entidad "ComprasAnualesCompradorCategoria", rows CompraCompradorAnual
    /// as ServiciosCompra.ObtenerComprasAnualesCompradorCategoria sums them, in thousands when the screen asks): each row's
    /// branch, buyer, category, the subtotal of each month and of the year, and the year's total.
    /// </summary>
    public class rptComprasAnualesCompradorCategoria : rptCatalogoColumnas
    {
        public rptComprasAnualesCompradorCategoria()
            : base("Renglones:",
                   "Suc.|SucursalClave|0.3",
                   "Comprador|NombreComprador|1.0",
                   "Categoría|NombreCategoria|0.9",
                   "Ene|Enero|0.39|#,##0", "Feb|Febrero|0.39|#,##0", "Mar|Marzo|0.39|#,##0", "Abr|Abril|0.39|#,##0",
                   "May|Mayo|0.39|#,##0", "Jun|Junio|0.39|#,##0", "Jul|Julio|0.39|#,##0", "Ago|Agosto|0.39|#,##0",
                   "Sep|Septiembre|0.39|#,##0", "Oct|Octubre|0.39|#,##0", "Nov|Noviembre|0.39|#,##0", "Dic|Diciembre|0.39|#,##0",
                   "Total|General|0.5|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotal", DataField = "General", Left = 7.5F, Top = 0.04F, Width = 0.5F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
