using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionDividendos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionDividendosDAO : IGenericDAO<RetencionDividendos, int>
    {
    }
}
