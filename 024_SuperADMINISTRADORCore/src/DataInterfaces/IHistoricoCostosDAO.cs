using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for HistoricoCostos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IHistoricoCostosDAO : IGenericDAO<HistoricoCostos, int>
    {
    }
}
