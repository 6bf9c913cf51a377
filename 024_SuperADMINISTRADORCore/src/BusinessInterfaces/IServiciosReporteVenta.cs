using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ReporteVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosReporteVenta : IGenericServices<ReporteVenta, int>
    {
    }
}
