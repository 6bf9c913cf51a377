using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoOportunidad : IGenericServices<TipoOportunidad, int>
    {
    }
}
