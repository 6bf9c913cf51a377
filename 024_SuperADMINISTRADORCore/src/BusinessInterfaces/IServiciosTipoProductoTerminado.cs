using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoProductoTerminado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoProductoTerminado : IGenericServices<TipoProductoTerminado, int>
    {
    }
}
