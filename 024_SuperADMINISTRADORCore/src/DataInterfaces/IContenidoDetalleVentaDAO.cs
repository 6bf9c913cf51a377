using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ContenidoDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContenidoDetalleVentaDAO : IGenericDAO<ContenidoDetalleVenta, int>
    {
    }
}
