using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionComplemento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionComplemento : IGenericServices<RetencionComplemento, int>
    {
    }
}
