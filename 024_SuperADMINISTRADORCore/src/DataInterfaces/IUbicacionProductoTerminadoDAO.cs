using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UbicacionProductoTerminado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUbicacionProductoTerminadoDAO : IGenericDAO<UbicacionProductoTerminado, int>
    {
    }
}
