using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_NumAutorizacionNaviero entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_NumAutorizacionNavieroDAO : IGenericDAO<cp_NumAutorizacionNaviero, int>
    {
    }
}
