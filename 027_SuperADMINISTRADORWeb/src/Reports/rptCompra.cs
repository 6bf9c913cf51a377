namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "OrdenCompra").
    /// </summary>
    public class rptCompra : rptCatalogoColumnas
    {
        public rptCompra()
            : base("No. Órdenes de Compra:",
                   "Folio|Folio|0.8",
                   "Fecha|Fecha|1.2",
                   "Proveedor|Proveedor.Nombre|4",
                   "Total|Total|1.5")
        {
        }
    }
}
