namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The fixed assets' depreciation schedule, monthly content (Contabilidad/ObtenerCedulaDepreciacion Contenido 1, key
    /// rptCedulaDepreciacionMensual): each account and asset with its cost, depreciation before the month, the month's, the month's
    /// restated, the accumulated and the difference, the columns of the schedule's CSV for this content.</summary>
    public class rptCedulaDepreciacionMensual : rptCatalogoColumnas
    {
        public rptCedulaDepreciacionMensual()
            : base("Renglones:", "Cuenta|ActivoFijoLineaImpresion|1.1", "Nombre|ActivoFijoNombre|1.9", "Importe|ImporteDeducible|0.9|#,##0.00",
                "Anterior|DepreciacionAcumulada|0.8|#,##0.00", "Contable|DepreciacionPeriodo|0.8|#,##0.00", "Actualizada|DepreciacionPeriodoActualizada|0.8|#,##0.00",
                "Acumulada|DepreciacionAcumuladaActual|0.8|#,##0.00", "Diferencia|Diferencia|0.7|#,##0.00")
        {
        }
    }
}
