using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BalanceResultado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBalanceResultadoDAO : IGenericDAO<BalanceResultado, int>
    {
    }
}
