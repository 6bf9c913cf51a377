using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CalificadordeProductoTerminado entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICalificadordeProductoTerminadoDAO : IGenericDAO<CalificadordeProductoTerminado, int>
    {
    }
}
