using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_Pais entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_PaisDAO : IGenericDAO<c_Pais, int>
    {
    }
}
