namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The automatic credit notes printed by ReportesController.Visualizador (Entidad "ReporteNotasAutomaticas", after
    /// Ventas/ReporteNotasCreditoAutomaticas and CuentasPorCobrar's paid invoices' profit): one row per invoice
    /// (AuditoriaFactura) with its discount and the note that credits it.
    /// </summary>
    public class rptReporteNotasAutomaticas : rptCatalogoColumnas
    {
        public rptReporteNotasAutomaticas()
            : base("No. Facturas:",
                   "Emp|ClaveEmpresa|0.3",
                   "Suc|ClaveSucursal|0.3",
                   "Cliente|NombreCliente|1.5",
                   "Factura|SerieFolio|0.6",
                   "Emisión|EmisionRender|0.65",
                   "Total|Total|0.7|#,##0.00",
                   "% Desc.|PorcentajeDescuento|0.5|#,##0.00",
                   "Descuento|ImporteDescuento|0.65|#,##0.00",
                   "Días|DiasPagar|0.35",
                   "Nota|SerieFolioNota|0.6",
                   "Fecha nota|EmisionNCRender|0.65",
                   "% Util.|PorcentajeUtilidad|0.5|#,##0.00")
        {
        }
    }
}
