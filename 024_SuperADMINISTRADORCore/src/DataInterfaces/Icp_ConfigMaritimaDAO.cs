using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ConfigMaritima entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ConfigMaritimaDAO : IGenericDAO<cp_ConfigMaritima, int>
    {
    }
}
