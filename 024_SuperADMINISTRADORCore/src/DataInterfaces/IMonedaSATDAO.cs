using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MonedaSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMonedaSATDAO : IGenericDAO<MonedaSAT, int>
    {
    }
}
