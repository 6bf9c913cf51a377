/*
 * Declares the list of technical-support requests by passing a count caption and seven
 * "caption|field|width" column specs to rptCatalogoColumnas.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The technical-support requests printed by ReportesController.VisualizadorSL (Entidad "SoporteTecnico").
    /// </summary>
    public class rptSoporteTecnico : rptCatalogoColumnas
    {
        /// <summary>
        /// The widths add up to 7.6, and most of it goes to the two free-text columns, Reporte
        /// (2.5) and Solucion (2.2).
        /// </summary>
        public rptSoporteTecnico()
            : base("No. Solicitudes:",
                   "Empresa|ClaveEmpresa|0.5",
                   "Sucursal|ClaveSucursal|0.5",
                   "Fecha|Fecha|0.9",
                   "Solicitó|ClaveSolicito|0.5",
                   "Atendió|ClaveAtendio|0.5",
                   "Reporte|Reporte|2.5",
                   "Solución|Solucion|2.2")
        {
        }
    }
}
