using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ReporteVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IReporteVentaDAO : IGenericDAO<ReporteVenta, int>
    {
    }
}
