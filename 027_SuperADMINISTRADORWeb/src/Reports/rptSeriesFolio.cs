/*
 * Declares the list report for series and folio records by passing a count caption and seven
 * "caption|field|width" column specs to rptCatalogoColumnas, which builds the report from them.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "SerieFolioDocumento", contenido completo).
    /// </summary>
    public class rptSeriesFolio : rptCatalogoColumnas
    {
        /// <summary>
        /// The widths add up to 7.8 (0.4 + 0.4 + 0.6 + 3.3 + 0.8 + 1 + 1.3), and Nombre takes the
        /// largest share.
        /// </summary>
        public rptSeriesFolio()
            : base("No. Series:",
                   "Emp|ClaveEmpresaR|0.4",
                   "Suc|ClaveSucursalR|0.4",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|3.3",
                   "Serie|Serie|0.8",
                   "Último Folio|UltimoFolio|1",
                   "Tipo Comprobante|TipoComprobante.Nombre|1.3")
        {
        }
    }
}
