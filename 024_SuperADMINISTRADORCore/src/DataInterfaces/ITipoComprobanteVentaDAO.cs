using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoComprobanteVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoComprobanteVentaDAO : IGenericDAO<TipoComprobanteVenta, int>
    {
    }
}
