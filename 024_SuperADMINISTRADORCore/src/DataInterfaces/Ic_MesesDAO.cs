using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_Meses entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_MesesDAO : IGenericDAO<c_Meses, int>
    {
    }
}
