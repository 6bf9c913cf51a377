using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoModulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoModulo : IGenericServices<TipoModulo, int>
    {
    }
}
