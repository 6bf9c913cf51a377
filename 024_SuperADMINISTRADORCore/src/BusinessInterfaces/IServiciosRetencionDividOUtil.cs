using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionDividOUtil entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionDividOUtil : IGenericServices<RetencionDividOUtil, int>
    {
    }
}
