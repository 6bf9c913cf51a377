using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_ClaveProdServ entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_ClaveProdServDAO : IGenericDAO<c_ClaveProdServ, int>
    {
    }
}
