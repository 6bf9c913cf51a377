using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ContenidoDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosContenidoDetalle : IGenericServices<ContenidoDetalle, int>
    {
    }
}
