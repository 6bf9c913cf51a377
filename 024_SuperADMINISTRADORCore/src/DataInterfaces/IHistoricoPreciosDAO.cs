using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for HistoricoPrecios entities keyed by int; only the generic operations.
    /// </summary>
    public interface IHistoricoPreciosDAO : IGenericDAO<HistoricoPrecios, int>
    {
    }
}
