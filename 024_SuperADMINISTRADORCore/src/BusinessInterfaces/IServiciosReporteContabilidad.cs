using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ReporteContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosReporteContabilidad : IGenericServices<ReporteContabilidad, int>
    {
    }
}
