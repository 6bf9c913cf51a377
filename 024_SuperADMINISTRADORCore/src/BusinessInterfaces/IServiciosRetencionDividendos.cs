using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionDividendos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionDividendos : IGenericServices<RetencionDividendos, int>
    {
    }
}
