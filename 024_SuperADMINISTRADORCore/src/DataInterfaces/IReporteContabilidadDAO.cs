using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ReporteContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IReporteContabilidadDAO : IGenericDAO<ReporteContabilidad, int>
    {
    }
}
