using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoMoneda entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoMoneda : IGenericServices<TipoMoneda, int>
    {
    }
}
