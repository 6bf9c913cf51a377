using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoMovimiento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoMovimiento : IGenericServices<TipoMovimiento, int>
    {
    }
}
