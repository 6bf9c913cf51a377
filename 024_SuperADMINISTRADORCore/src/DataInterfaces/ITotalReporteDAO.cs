using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TotalReporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITotalReporteDAO : IGenericDAO<TotalReporte, int>
    {
    }
}
