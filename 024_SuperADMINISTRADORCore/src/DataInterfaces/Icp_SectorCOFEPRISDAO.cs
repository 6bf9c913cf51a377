using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_SectorCOFEPRIS entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_SectorCOFEPRISDAO : IGenericDAO<cp_SectorCOFEPRIS, int>
    {
    }
}
