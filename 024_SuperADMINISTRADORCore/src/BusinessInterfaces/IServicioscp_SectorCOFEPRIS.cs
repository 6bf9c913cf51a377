using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_SectorCOFEPRIS entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_SectorCOFEPRIS : IGenericServices<cp_SectorCOFEPRIS, int>
    {
    }
}
