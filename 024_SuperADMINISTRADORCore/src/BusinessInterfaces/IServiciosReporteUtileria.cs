using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ReporteUtileria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosReporteUtileria : IGenericServices<ReporteUtileria, int>
    {
    }
}
