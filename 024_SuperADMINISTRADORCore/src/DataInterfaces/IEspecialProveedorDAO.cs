using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EspecialProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEspecialProveedorDAO : IGenericDAO<EspecialProveedor, int>
    {
    }
}
