using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ConfigAutotransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ConfigAutotransporteDAO : IGenericDAO<cp_ConfigAutotransporte, int>
    {
    }
}
