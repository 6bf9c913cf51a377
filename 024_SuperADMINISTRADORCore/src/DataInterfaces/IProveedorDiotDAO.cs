using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProveedorDiot entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProveedorDiotDAO : IGenericDAO<ProveedorDiot, int>
    {
    }
}
