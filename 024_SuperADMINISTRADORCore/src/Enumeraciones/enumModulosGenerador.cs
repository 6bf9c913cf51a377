namespace SuperADMINISTRADOR.Core.Enumeraciones
{
    /// <summary>
    /// The module that generates a document. Venta is 1, the number ServiciosPolizaGenerar gives the
    /// sales module (idModuloGenerar 1 = Ventas).
    /// </summary>
    public enum ModulosGenerador
    {
        Venta = 1,
    }

    /// <summary>
    /// States of a production order (tblProduccionUnitaria.idEstatusProduccion). BORRADOR is 1, the
    /// state ServiciosProduccionUnitaria gives a run that is not finished.
    /// </summary>
    public enum EnumEstatusProduccion
    {
        BORRADOR = 1,
    }
}
