using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for VentaPago entities keyed by long; only the generic operations.
    /// </summary>
    public interface IVentaPagoDAO : IGenericDAO<VentaPago, long>
    {
    }
}
