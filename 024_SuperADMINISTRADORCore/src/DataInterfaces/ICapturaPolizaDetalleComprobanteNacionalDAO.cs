using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaPolizaDetalleComprobanteNacional entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaPolizaDetalleComprobanteNacionalDAO : IGenericDAO<CapturaPolizaDetalleComprobanteNacional, int>
    {
    }
}
