using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FiltrosDetalleCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFiltrosDetalleCuentaPorCobrarDAO : IGenericDAO<FiltrosDetalleCuentaPorCobrar, int>
    {
    }
}
