using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionRemanente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionRemanente : IGenericServices<RetencionRemanente, int>
    {
    }
}
