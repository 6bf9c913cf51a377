using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionTotales entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionTotales : IGenericServices<RetencionTotales, int>
    {
    }
}
