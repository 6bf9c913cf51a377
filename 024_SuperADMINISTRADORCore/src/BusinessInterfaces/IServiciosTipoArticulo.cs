using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoArticulo : IGenericServices<TipoArticulo, int>
    {
    }
}
