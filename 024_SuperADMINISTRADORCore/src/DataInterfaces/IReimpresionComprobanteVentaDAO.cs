using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ReimpresionComprobanteVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IReimpresionComprobanteVentaDAO : IGenericDAO<ReimpresionComprobanteVenta, int>
    {
    }
}
