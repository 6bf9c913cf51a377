using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCuentaVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCuentaVentaDAO : IGenericDAO<TipoCuentaVenta, int>
    {
    }
}
