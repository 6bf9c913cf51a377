using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RangoEmpleadosOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRangoEmpleadosOportunidadDAO : IGenericDAO<RangoEmpleadosOportunidad, int>
    {
    }
}
