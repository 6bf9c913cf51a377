using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_MaterialPeligroso entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_MaterialPeligrosoDAO : IGenericDAO<cp_MaterialPeligroso, int>
    {
    }
}
