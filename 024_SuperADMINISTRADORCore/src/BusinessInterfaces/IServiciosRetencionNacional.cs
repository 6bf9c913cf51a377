using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionNacional entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionNacional : IGenericServices<RetencionNacional, int>
    {
    }
}
