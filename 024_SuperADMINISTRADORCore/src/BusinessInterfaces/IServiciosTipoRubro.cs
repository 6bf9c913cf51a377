using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoRubro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoRubro : IGenericServices<TipoRubro, int>
    {
    }
}
