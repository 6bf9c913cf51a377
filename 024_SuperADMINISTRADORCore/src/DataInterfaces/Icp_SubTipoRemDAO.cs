using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_SubTipoRem entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_SubTipoRemDAO : IGenericDAO<cp_SubTipoRem, int>
    {
    }
}
