using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ClaveProdSTCC entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ClaveProdSTCCDAO : IGenericDAO<cp_ClaveProdSTCC, int>
    {
    }
}
