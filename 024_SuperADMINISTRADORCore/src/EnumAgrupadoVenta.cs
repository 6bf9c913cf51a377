namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// How the sales chart groups its amounts (Ventas/GuardarParametrosGraficaVentas): the numbers the
    /// client sends as "agrupado" and ServiciosBaseDatos.ObtenerDatosGraficaVentas groups by
    /// (1 article category, 2 first-level line, 3 salesman).
    /// </summary>
    public enum EnumAgrupadoVenta
    {
        Categoria = 1,
        Linea = 2,
        Vendedor = 3
    }
}
