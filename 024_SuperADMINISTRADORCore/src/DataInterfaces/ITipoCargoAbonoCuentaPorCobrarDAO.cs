using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCargoAbonoCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCargoAbonoCuentaPorCobrarDAO : IGenericDAO<TipoCargoAbonoCuentaPorCobrar, int>
    {
    }
}
