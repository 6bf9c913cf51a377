using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoComprobanteCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoComprobanteCompraDAO : IGenericDAO<TipoComprobanteCompra, int>
    {
    }
}
