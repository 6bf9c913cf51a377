/*
 * Prints the customer-article list as plain columns through rptCatalogoColumnas.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "ArticuloCliente").
    /// </summary>
    public class rptArticuloCliente : rptCatalogoColumnas
    {
        /// <summary>
        /// Each argument reads as heading|bound field|width; dotted fields such as Cliente.Clave
        /// reach into the row's related customer and article.
        /// </summary>
        public rptArticuloCliente()
            : base("No. Artículos:",
                   "Cliente|Cliente.Clave|0.7",
                   "Nombre Cliente|Cliente.Nombre|2.5",
                   "Artículo|Articulo.Clave|0.9",
                   "Nombre Artículo|Articulo.Nombre|2.6",
                   "Clave Cliente|Clave|1")
        {
        }
    }
}
