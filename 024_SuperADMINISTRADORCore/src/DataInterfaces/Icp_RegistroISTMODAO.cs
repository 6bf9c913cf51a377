using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_RegistroISTMO entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_RegistroISTMODAO : IGenericDAO<cp_RegistroISTMO, int>
    {
    }
}
