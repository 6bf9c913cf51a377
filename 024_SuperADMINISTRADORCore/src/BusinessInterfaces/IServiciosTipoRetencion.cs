using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoRetencion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoRetencion : IGenericServices<TipoRetencion, int>
    {
    }
}
