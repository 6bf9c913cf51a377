using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoMovimiento entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoMovimientoDAO : IGenericDAO<TipoMovimiento, int>
    {
    }
}
