using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosContenidoDetalleCuentaPorCobrar : IGenericServices<SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar, int>
    {
    }
}
