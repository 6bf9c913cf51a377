using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProveedorDiotOperacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProveedorDiotOperacion : IGenericServices<ProveedorDiotOperacion, int>
    {
    }
}
