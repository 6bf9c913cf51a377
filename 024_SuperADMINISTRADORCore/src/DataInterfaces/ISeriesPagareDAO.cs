using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SeriesPagare entities keyed by int; only the generic operations.
    /// </summary>
    public interface ISeriesPagareDAO : IGenericDAO<SeriesPagare, int>
    {
    }
}
