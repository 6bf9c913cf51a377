using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MovimientoPagoCXCEliminado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMovimientoPagoCXCEliminadoDAO : IGenericDAO<MovimientoPagoCXCEliminado, int>
    {
    }
}
