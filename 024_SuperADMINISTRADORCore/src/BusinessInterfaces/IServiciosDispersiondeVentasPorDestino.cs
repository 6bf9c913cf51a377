using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DispersiondeVentasPorDestino entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDispersiondeVentasPorDestino : IGenericServices<DispersiondeVentasPorDestino, int>
    {
    }
}
