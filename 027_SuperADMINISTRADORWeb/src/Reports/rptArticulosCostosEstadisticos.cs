namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The articles' cost statistics printed by Inventarios/ObtenerListadeEstadisticosdeCostosPorArticulos (Entidad
    /// "ArticulosCostosEstadisticos", rows ArticuloCosteoEstadisticos): branch, account, article, the number of costs,
    /// their minimum, maximum, average and standard deviation, and the last purchase and kardex costs.
    /// </summary>
    public class rptArticulosCostosEstadisticos : rptCatalogoColumnas
    {
        public rptArticulosCostosEstadisticos()
            : base("Artículos:",
                   "Suc.|SucursalClave|0.35",
                   "Cuenta|CuentaInventarioClave|0.45",
                   "Clave|ArticuloClave|0.6",
                   "Artículo|ArticuloNombre|1.3",
                   "Costos|Cantidad|0.45",
                   "Mínimo|Minimo|0.6",
                   "Máximo|Maximo|0.6",
                   "Promedio|Promedio|0.6",
                   "Desv. Est.|DesviacionEstandar|0.6",
                   "U. Compra|CostoUltimaCompraSucursal|0.65",
                   "U. Kardex|UltimoCostoEnKardex|0.65")
        {
        }
    }
}
