using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ReporteCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosReporteCuentaPorCobrar : IGenericServices<ReporteCuentaPorCobrar, int>
    {
    }
}
