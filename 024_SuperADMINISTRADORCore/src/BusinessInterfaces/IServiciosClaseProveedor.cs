using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseProveedor : IGenericServices<ClaseProveedor, int>
    {
    }
}
