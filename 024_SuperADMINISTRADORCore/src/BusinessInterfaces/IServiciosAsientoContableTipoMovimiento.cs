using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AsientoContableTipoMovimiento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAsientoContableTipoMovimiento : IGenericServices<AsientoContableTipoMovimiento, int>
    {
    }
}
