using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DespuesPorDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDespuesPorDetalleVentaDAO : IGenericDAO<DespuesPorDetalleVenta, int>
    {
    }
}
