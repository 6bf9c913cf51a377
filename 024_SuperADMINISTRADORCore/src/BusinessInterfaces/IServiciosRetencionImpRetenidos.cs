using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionImpRetenidos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionImpRetenidos : IGenericServices<RetencionImpRetenidos, int>
    {
    }
}
