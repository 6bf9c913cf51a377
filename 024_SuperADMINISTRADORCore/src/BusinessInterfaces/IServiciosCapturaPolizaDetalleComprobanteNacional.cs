using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturaPolizaDetalleComprobanteNacional entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCapturaPolizaDetalleComprobanteNacional : IGenericServices<CapturaPolizaDetalleComprobanteNacional, int>
    {
    }
}
