using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_FormaPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_FormaPagoDAO : IGenericDAO<c_FormaPago, int>
    {
    }
}
