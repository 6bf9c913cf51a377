using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RetencionEmisor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRetencionEmisor : IGenericServices<RetencionEmisor, int>
    {
    }
}
