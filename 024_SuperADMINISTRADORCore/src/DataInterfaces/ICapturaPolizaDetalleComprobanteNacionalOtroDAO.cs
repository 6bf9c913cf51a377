using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaPolizaDetalleComprobanteNacionalOtro entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaPolizaDetalleComprobanteNacionalOtroDAO : IGenericDAO<CapturaPolizaDetalleComprobanteNacionalOtro, int>
    {
    }
}
