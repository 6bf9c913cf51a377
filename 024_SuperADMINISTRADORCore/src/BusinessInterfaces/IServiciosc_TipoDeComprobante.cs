using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_TipoDeComprobante entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_TipoDeComprobante : IGenericServices<c_TipoDeComprobante, int>
    {
    }
}
