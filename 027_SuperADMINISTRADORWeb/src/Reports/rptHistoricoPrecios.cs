namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// An article's price history in a price list (rptHistoricoPreciosEnt), printed by ReportesController.VisualizadorSL
    /// for Compras/GuardarParametrosHistoricoPreciosSL (Entidad "HistoricoPrecios").
    /// </summary>
    public class rptHistoricoPrecios : rptCatalogoColumnas
    {
        public rptHistoricoPrecios()
            : base("No. Cambios:",
                   "Artículo|ArticuloClave|0.9",
                   "Nombre|ArticuloNombre|2.2",
                   "Fecha|FechaModificacion|1.3",
                   "Costo|Costo|0.9",
                   "Precio|Precio|0.9",
                   "Tipo|TipoModificacion|0.9",
                   "Usuario|UsuarioNombre|1.3")
        {
        }
    }
}
