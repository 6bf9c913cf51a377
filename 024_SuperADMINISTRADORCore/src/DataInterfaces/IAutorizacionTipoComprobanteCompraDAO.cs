using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AutorizacionTipoComprobanteCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAutorizacionTipoComprobanteCompraDAO : IGenericDAO<AutorizacionTipoComprobanteCompra, int>
    {
    }
}
