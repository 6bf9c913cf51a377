using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ContenidoDetalleContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosContenidoDetalleContabilidad : IGenericServices<ContenidoDetalleContabilidad, int>
    {
    }
}
