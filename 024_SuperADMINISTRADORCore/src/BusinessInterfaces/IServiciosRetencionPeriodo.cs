using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionPeriodo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionPeriodo : IGenericServices<RetencionPeriodo, int>
    {
    }
}
