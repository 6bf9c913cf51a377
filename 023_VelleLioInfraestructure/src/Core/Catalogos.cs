namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// The catalogues that ServiciosTablaSistema exports to and imports from a layout file (ImportarCatalogoUI.TipoCatalogo,
    /// the catalogo argument of ObtenerArchivoTabla and CrearArchivoCSVContenidoTablaLayout). The numbers are those that
    /// ObtenerArchivoTabla and the client give each catalogue (1 articles ... 8 chart of accounts, 10 entries, 16 entry
    /// templates ...); the catalogues that no caller numbers take free numbers.
    /// </summary>
    public enum Catalogos
    {
        ArticuloServicio = 1,
        Cliente = 2,
        Proveedor = 3,
        CostoPrecio = 7,
        CuentaContable = 8,
        LineaArticulo = 9,
        PolizaEjercicio = 10,
        ActivoFijo = 11,
        RubroSubrubro = 12,
        Presupuesto = 13,
        FormatoImpresion = 14,
        Almacen = 15,
        AsientoContable = 16,
        CentroICG = 17,
        ClaveSATArticulo = 19,
        LayoutTipoArticulo = 27,
        LayoutCategoriaArticulo = 28,
        LayoutAgrupadorArticulo = 29,
        LayoutArticuloKIT = 30,
        LayoutListaPreciosArticulos = 31,
        LayoutPronosticosVta = 32,
        LayoutCantidadProgramar = 33
    }
}
