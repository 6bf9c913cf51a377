using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ClaveProdServCP entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ClaveProdServCPDAO : IGenericDAO<cp_ClaveProdServCP, int>
    {
    }
}
