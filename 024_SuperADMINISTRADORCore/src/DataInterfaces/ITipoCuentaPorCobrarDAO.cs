using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCuentaPorCobrarDAO : IGenericDAO<TipoCuentaPorCobrar, int>
    {
    }
}
