using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CorteCajaGeneralSupervisor entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICorteCajaSupervisorDAO : IGenericDAO<CorteCajaGeneralSupervisor, long>
    {
    }
}
