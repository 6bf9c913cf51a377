using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OrdenadoPrimeroDetalleCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOrdenadoPrimeroDetalleCuentaPorCobrar : IGenericServices<OrdenadoPrimeroDetalleCuentaPorCobrar, int>
    {
    }
}
