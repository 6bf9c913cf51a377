using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RangoEmpleadosOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRangoEmpleadosOportunidad : IGenericServices<RangoEmpleadosOportunidad, int>
    {
    }
}
