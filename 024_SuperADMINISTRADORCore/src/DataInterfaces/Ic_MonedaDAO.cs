using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_Moneda entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_MonedaDAO : IGenericDAO<c_Moneda, int>
    {
    }
}
