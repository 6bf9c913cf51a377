using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for IndicacionConciliacionSerie entities keyed by int; only the generic operations.
    /// </summary>
    public interface IIndicacionConciliacionSerieDAO : IGenericDAO<IndicacionConciliacionSerie, int>
    {
    }
}
