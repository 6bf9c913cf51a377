using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CorteGlobal entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICorteGlobalDAO : IGenericDAO<CorteGlobal, int>
    {
    }
}
