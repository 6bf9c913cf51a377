using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionEnajenaciondeAcciones entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionEnajenaciondeAcciones : IGenericServices<RetencionEnajenaciondeAcciones, int>
    {
    }
}
