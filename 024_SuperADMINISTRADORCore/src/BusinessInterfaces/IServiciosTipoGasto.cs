using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoGasto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoGasto : IGenericServices<TipoGasto, int>
    {
    }
}
