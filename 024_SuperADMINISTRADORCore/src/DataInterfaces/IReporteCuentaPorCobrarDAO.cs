using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ReporteCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IReporteCuentaPorCobrarDAO : IGenericDAO<ReporteCuentaPorCobrar, int>
    {
    }
}
