namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// An article's cost history in a supplier's cost list (rptHistoricoCostosEnt), printed by
    /// ReportesController.VisualizadorSL for Compras/GuardarParametrosHistoricoCostosSL (Entidad "HistoricoCostos").
    /// </summary>
    public class rptHistoricoCostos : rptCatalogoColumnas
    {
        public rptHistoricoCostos()
            : base("No. Cambios:",
                   "Artículo|ArticuloClave|0.9",
                   "Nombre|ArticuloNombre|2.2",
                   "Proveedor|ProveedorNombre|1.6",
                   "Fecha|FechaModificacion|1.3",
                   "Costo|Costo|0.9",
                   "Tipo|TipoModificacion|0.9")
        {
        }
    }
}
