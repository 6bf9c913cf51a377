using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoTarjeta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoTarjeta : IGenericServices<TipoTarjeta, int>
    {
    }
}
