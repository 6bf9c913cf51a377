using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrdenadoPrimeroDetalleCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrdenadoPrimeroDetalleCuentaPorCobrarDAO : IGenericDAO<OrdenadoPrimeroDetalleCuentaPorCobrar, int>
    {
    }
}
