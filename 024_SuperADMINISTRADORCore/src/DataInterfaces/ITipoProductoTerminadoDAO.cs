using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoProductoTerminado entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoProductoTerminadoDAO : IGenericDAO<TipoProductoTerminado, int>
    {
    }
}
