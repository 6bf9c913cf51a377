namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The log of the global average cost applied by company, printed by ReportesController.VisualizadorSL (Entidad
    /// "BitacoraCostoPromedioGlobal"; rows: ArticuloPromedioGlobalporEmpresa as ServiciosArticuloCosteo.ObtenerBitacoraCostoPromedioGloal
    /// reads them, from Inventarios/ObtenerBitacoraCostoPromedioGloal): per branch, account and article the day
    /// affected, the branch's stock, its average cost before and the global average applied, who and when.
    /// </summary>
    public class rptBitacoraCostoPromedioGlobal : rptCatalogoColumnas
    {
        public rptBitacoraCostoPromedioGlobal()
            : base("No. Registros:",
                   "Suc.|ClaveSucursal|0.35",
                   "Cta.|ClaveCuentaInventario|0.35",
                   "Artículo|ClaveArticulo|0.8",
                   "Nombre|NombreArticulo|1.6",
                   "Afectada|FechaAfectada|0.75|dd/MM/yyyy",
                   "Existencia|Existencia|0.75|#,##0.00",
                   "Costo Anterior|CostoPromedio|0.8|#,##0.00##",
                   "Promedio Global|CostoPromedioGlobal|0.8|#,##0.00##",
                   "Usuario|NombreUsuario|0.9",
                   "Aplicado|FechadeAplicacion|0.75|dd/MM/yyyy")
        {
        }
    }
}
