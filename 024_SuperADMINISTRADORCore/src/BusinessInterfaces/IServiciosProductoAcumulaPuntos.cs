using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProductoAcumulaPuntos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProductoAcumulaPuntos : IGenericServices<ProductoAcumulaPuntos, int>
    {
    }
}
