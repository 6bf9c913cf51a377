using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_RegimenAduanero entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_RegimenAduaneroDAO : IGenericDAO<cp_RegimenAduanero, int>
    {
    }
}
