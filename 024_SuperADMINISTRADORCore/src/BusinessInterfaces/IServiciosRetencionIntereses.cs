using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionIntereses entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionIntereses : IGenericServices<RetencionIntereses, int>
    {
    }
}
