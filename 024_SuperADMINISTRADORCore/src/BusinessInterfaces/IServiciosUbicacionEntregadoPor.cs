using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for UbicacionEntregadoPor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosUbicacionEntregadoPor : IGenericServices<UbicacionEntregadoPor, int>
    {
    }
}
