using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseProveedorDAO : IGenericDAO<ClaseProveedor, int>
    {
    }
}
