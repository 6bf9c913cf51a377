using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_NumPedimentoAduana entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_NumPedimentoAduanaDAO : IGenericDAO<c_NumPedimentoAduana, int>
    {
    }
}
