using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturaPolizaDetalleComprobanteExtranjero entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCapturaPolizaDetalleComprobanteExtranjero : IGenericServices<CapturaPolizaDetalleComprobanteExtranjero, int>
    {
    }
}
