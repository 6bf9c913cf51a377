using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoListaDePrecio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoListaDePrecio : IGenericServices<TipoListaDePrecio, int>
    {
    }
}
