using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AgrupadorArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAgrupadorArticuloDAO : IGenericDAO<AgrupadorArticulo, int>
    {
    }
}
