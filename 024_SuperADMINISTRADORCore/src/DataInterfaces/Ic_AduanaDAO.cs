using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_Aduana entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_AduanaDAO : IGenericDAO<c_Aduana, int>
    {
    }
}
