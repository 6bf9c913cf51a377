using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaPolizaDetalleOtroMetodoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaPolizaDetalleOtroMetodoPagoDAO : IGenericDAO<CapturaPolizaDetalleOtroMetodoPago, int>
    {
    }
}
