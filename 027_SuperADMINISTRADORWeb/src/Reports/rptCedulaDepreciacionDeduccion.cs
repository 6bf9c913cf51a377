namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The fixed assets' depreciation schedule, fiscal deduction content (Contabilidad/ObtenerCedulaDepreciacion Contenido 3,
    /// key rptCedulaDepreciacionDeduccion): each account and asset with its cost, the year's months depreciated, their amount and
    /// restated amount, the accumulated depreciation and the balance left to deduct, by book and restated.</summary>
    public class rptCedulaDepreciacionDeduccion : rptCatalogoColumnas
    {
        public rptCedulaDepreciacionDeduccion()
            : base("Renglones:", "Cuenta|ActivoFijoLineaImpresion|1.0", "Nombre|ActivoFijoNombre|1.7", "Importe|ImporteDeducible|0.8|#,##0.00",
                "Meses|Meses|0.4", "Ejercicio|DepreciacionMeses|0.8|#,##0.00", "Actualizada|DepreciacionMesesActualizada|0.8|#,##0.00",
                "Acumulada|DepreciacionAcumuladaActual|0.8|#,##0.00", "Sdo.xDed.Cont|SaldoDeduccionContable|0.8|#,##0.00", "Sdo.xDed.Actz|SaldoDeduccionActualizada|0.8|#,##0.00")
        {
        }
    }
}
