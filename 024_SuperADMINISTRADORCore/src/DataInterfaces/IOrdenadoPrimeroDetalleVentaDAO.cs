using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrdenadoPrimeroDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrdenadoPrimeroDetalleVentaDAO : IGenericDAO<OrdenadoPrimeroDetalleVenta, int>
    {
    }
}
