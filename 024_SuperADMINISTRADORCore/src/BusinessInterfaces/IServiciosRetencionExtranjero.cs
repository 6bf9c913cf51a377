using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionExtranjero entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionExtranjero : IGenericServices<RetencionExtranjero, int>
    {
    }
}
