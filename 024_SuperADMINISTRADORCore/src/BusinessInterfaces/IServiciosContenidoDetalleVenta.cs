using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ContenidoDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosContenidoDetalleVenta : IGenericServices<ContenidoDetalleVenta, int>
    {
    }
}
