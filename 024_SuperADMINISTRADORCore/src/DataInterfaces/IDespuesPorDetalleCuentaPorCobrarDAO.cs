using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DespuesPorDetalleCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDespuesPorDetalleCuentaPorCobrarDAO : IGenericDAO<DespuesPorDetalleCuentaPorCobrar, int>
    {
    }
}
