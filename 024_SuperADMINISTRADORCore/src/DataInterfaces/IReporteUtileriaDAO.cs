using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ReporteUtileria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IReporteUtileriaDAO : IGenericDAO<ReporteUtileria, int>
    {
    }
}
