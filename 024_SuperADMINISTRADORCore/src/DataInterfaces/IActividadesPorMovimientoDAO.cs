using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ActividadesPorMovimiento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IActividadesPorMovimientoDAO : IGenericDAO<ActividadesPorMovimiento, int>
    {
    }
}
