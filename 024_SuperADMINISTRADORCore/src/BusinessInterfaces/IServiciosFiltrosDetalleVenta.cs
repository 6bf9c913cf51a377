using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for FiltrosDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosFiltrosDetalleVenta : IGenericServices<FiltrosDetalleVenta, int>
    {
    }
}
