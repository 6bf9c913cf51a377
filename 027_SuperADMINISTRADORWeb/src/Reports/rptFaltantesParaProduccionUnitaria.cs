namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The shortages for unit production, printed by Produccion/GenerarImpresiondeFaltantesParaProduccionUnitaria
    /// (Entidad "FaltantesParaProduccionUnitaria", rows FaltantesParaProduccionUnitaria as
    /// ServiciosProduccionUnitaria.ObtenerListadeFaltantesParaProducir works them out, by inventory account and article):
    /// each article's pending sales to produce, what is still required after the production in process, the stock of its
    /// account and of the branch, the shortage or surplus against each, and PRODUCIR where the account falls short.
    /// </summary>
    public class rptFaltantesParaProduccionUnitaria : rptCatalogoColumnas
    {
        public rptFaltantesParaProduccionUnitaria()
            : base("No. Artículos:",
                   "Cuenta|CuiNombre|1.0",
                   "Clave|ArtPrucClave|0.7",
                   "Artículo|ArtPrucNombre|1.7",
                   "Por producir|PorProducir|0.65|#,##0.00",
                   "Requerido|Requerido|0.65|#,##0.00",
                   "Existencia|Existencia|0.65|#,##0.00",
                   "Falta/Sobra|FaltanSobranProdProceso|0.65|#,##0.00",
                   "Exist. total|ExistenciaTotal|0.65|#,##0.00",
                   "Falta/Sobra global|FaltanSobranGlobal|0.7|#,##0.00",
                   "Acción|Accion|0.6")
        {
        }
    }
}
