using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Sorteo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ISorteoDAO : IGenericDAO<Sorteo, int>
    {
    }
}
