using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProveedorDiot entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProveedorDiot : IGenericServices<ProveedorDiot, int>
    {
    }
}
