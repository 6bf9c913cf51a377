using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AsientoContableTipoMovimiento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAsientoContableTipoMovimientoDAO : IGenericDAO<AsientoContableTipoMovimiento, int>
    {
    }
}
