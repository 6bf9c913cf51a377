using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MotivoVisita entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosMotivoVisita : IGenericServices<MotivoVisita, int>
    {
    }
}
