namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The projects' expenses printed by ReportesController.VisualizadorSL (Entidad "ProyectoGastoDetalle", from 015
    /// Proyectos/PopupImpresionCapturaGastos): one row per expense, by project and phase.
    /// </summary>
    public class rptCapturaGastos : rptCatalogoColumnas
    {
        public rptCapturaGastos()
            : base("No. Gastos:",
                   "Proyecto|ProyectoGasto.Proyecto.Clave|0.8",
                   "Fase|ProyectoGasto.Fase.Nombre|1.0",
                   "Fecha|FechaRender|0.7",
                   "Cuenta|PresupuestoDetalle.CuentaProyecto.Nombre|1.6",
                   "Concepto|Concepto|2.4",
                   "Costo|Costo|0.9|#,##0.00")
        {
        }
    }
}
