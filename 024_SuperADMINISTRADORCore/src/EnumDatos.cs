namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The stock filter of the inventory reports (ArticuloCosteoDAO): 0 takes every article, zero
    /// stock included; 1 and 2 keep positive and negative stock, 3 the valued layout.
    /// </summary>
    public enum TipoExistencia
    {
        Todos = 0
    }

    /// <summary>
    /// The content of the stock report; 1 (the default) is the plain content, the serial-internal
    /// content lists each serial as it appears.
    /// </summary>
    public enum TipoContenidoReporte
    {
        ComoAparecenSerieInterna = 2
    }

    /// <summary>
    /// How the stock report groups its articles: the numbers its queries use (1 line, 3 category,
    /// 4 supplier).
    /// </summary>
    public enum EnumArticuloTipoAcumulacion
    {
        Linea = 1,
        Categoria = 3,
        Proveedor = 4
    }

    /// <summary>
    /// The content of the depreciation schedule as the client's combo numbers it: 1 monthly (assets
    /// not yet disposed of at the month's end), 2 annual (assets in use and those disposed of in the
    /// year), 4 the disposals of the year.
    /// </summary>
    public enum enumRptCedulaDepreciacionContenido
    {
        Acumulado = 1,
        Electo = 2,
        SoloBaja = 4
    }

    /// <summary>
    /// Whose balance the balance queries read: the client's audit circular sends 1 for suppliers
    /// (2 for customers).
    /// </summary>
    public enum TipoSaldo
    {
        CXP = 1
    }

    /// <summary>
    /// When a poliza type starts its numbering again (TipoPoliza.IniciaNumeracion): 1 each month,
    /// 2 each year, 3 never.
    /// </summary>
    public enum NumeroacionPoliza
    {
        Mensual = 1,
        Anual = 2,
        Nunca = 3
    }
}
