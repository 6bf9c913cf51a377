using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BalanceResultadoNivel entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBalanceResultadoNivelDAO : IGenericDAO<BalanceResultadoNivel, int>
    {
    }
}
