using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_TipoFactor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_TipoFactor : IGenericServices<c_TipoFactor, int>
    {
    }
}
