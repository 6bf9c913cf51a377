using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_MetodoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_MetodoPagoDAO : IGenericDAO<c_MetodoPago, int>
    {
    }
}
