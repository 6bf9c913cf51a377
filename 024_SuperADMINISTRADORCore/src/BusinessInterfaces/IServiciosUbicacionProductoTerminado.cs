using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for UbicacionProductoTerminado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosUbicacionProductoTerminado : IGenericServices<UbicacionProductoTerminado, int>
    {
    }
}
