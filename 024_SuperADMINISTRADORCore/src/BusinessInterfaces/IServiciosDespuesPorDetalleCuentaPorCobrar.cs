using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DespuesPorDetalleCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDespuesPorDetalleCuentaPorCobrar : IGenericServices<DespuesPorDetalleCuentaPorCobrar, int>
    {
    }
}
