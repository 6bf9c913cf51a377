using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ContenidoDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContenidoDetalleDAO : IGenericDAO<ContenidoDetalle, int>
    {
    }
}
