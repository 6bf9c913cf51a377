using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionReceptor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionReceptor : IGenericServices<RetencionReceptor, int>
    {
    }
}
