using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConciliacionSaldos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConciliacionSaldosDAO : IGenericDAO<ConciliacionSaldos, int>
    {
    }
}
