namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Content of the customers' analytic relation at totals (rptRelacionAnalitica.Contenido, the client's
    /// "Contenido" combo): 2 totals per customer, 3 totals per branch.
    /// </summary>
    public enum Contenido_Reporte_RelacionesAnaliticas : byte
    {
        DetalladoSucursal = 2,
        ConcentradoSucursal = 3
    }
}
