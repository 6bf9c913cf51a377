using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DespuesPorDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDespuesPorDetalleVenta : IGenericServices<DespuesPorDetalleVenta, int>
    {
    }
}
