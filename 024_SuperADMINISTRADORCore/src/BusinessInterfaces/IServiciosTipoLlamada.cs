using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoLlamada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoLlamada : IGenericServices<TipoLlamada, int>
    {
    }
}
