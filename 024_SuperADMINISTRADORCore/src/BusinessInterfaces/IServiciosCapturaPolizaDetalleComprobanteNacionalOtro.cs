using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturaPolizaDetalleComprobanteNacionalOtro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCapturaPolizaDetalleComprobanteNacionalOtro : IGenericServices<CapturaPolizaDetalleComprobanteNacionalOtro, int>
    {
    }
}
