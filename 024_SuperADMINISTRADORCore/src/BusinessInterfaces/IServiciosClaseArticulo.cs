using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseArticulo : IGenericServices<ClaseArticulo, int>
    {
    }
}
