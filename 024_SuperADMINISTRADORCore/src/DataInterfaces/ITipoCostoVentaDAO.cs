using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCostoVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCostoVentaDAO : IGenericDAO<TipoCostoVenta, int>
    {
    }
}
