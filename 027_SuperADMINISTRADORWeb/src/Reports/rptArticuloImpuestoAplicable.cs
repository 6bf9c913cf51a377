/*
 * Prints the applicable-tax catalogue as plain columns through rptCatalogoColumnas, one row per
 * entry with its key, name and four tax names.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "ArticuloImpuestoAplicable").
    /// </summary>
    public class rptArticuloImpuestoAplicable : rptCatalogoColumnas
    {
        /// <summary>
        /// The four tax columns bind to the Nombre of related objects, for example
        /// IVATrasladado.Nombre.
        /// </summary>
        public rptArticuloImpuestoAplicable()
            : base("No. Impuestos Aplicables:",
                   "Clave|Clave|0.6",
                   "Nombre|Nombre|2.6",
                   "IVA Trasladado|IVATrasladado.Nombre|1.2",
                   "IEPS Trasladado|IEPSTrasladado.Nombre|1.2",
                   "IVA Retenido|IVARetenido.Nombre|1.1",
                   "ISR Retenido|ISRRetenido.Nombre|1.1")
        {
        }
    }
}
