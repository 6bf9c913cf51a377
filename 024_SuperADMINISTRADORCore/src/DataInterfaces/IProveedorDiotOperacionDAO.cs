using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProveedorDiotOperacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProveedorDiotOperacionDAO : IGenericDAO<ProveedorDiotOperacion, int>
    {
    }
}
