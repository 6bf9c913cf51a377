namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Catalogue list printed by ReportesController.VisualizadorSL (Entidad "CFDDetalleValidacion", FiscalController.GrabarParametrosResultadoValidacionCFDImpresoSL: one row per check of the printed CFD).
    /// </summary>
    public class rptResultadoValidacionCFDImpreso : rptCatalogoColumnas
    {
        public rptResultadoValidacionCFDImpreso(string extraParams)
            : base("No. Validaciones:",
                   "Correcto|Status|0.8",
                   "Validación|Mensaje|7")
        {
        }
    }
}
