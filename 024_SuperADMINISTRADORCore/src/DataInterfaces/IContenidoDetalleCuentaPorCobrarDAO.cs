using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ContenidoDetalleCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContenidoDetalleCuentaPorCobrarDAO : IGenericDAO<ContenidoDetalleCuentaPorCobrar, int>
    {
    }
}
