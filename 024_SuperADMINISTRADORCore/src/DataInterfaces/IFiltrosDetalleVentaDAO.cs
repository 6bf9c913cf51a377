using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FiltrosDetalleVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFiltrosDetalleVentaDAO : IGenericDAO<FiltrosDetalleVenta, int>
    {
    }
}
