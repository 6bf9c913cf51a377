using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OrdenadoPrimeroDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOrdenadoPrimeroDetalleVenta : IGenericServices<OrdenadoPrimeroDetalleVenta, int>
    {
    }
}
